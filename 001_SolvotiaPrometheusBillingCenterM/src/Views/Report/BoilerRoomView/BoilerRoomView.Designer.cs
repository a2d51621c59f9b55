using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.BoilerRoomView
{
    partial class BoilerRoomView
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
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.addressPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.labelPhysicalGroup = new System.Windows.Forms.Label();
            this.cbPhysicalGroup = new System.Windows.Forms.ComboBox();
            this.labelReportMonth = new System.Windows.Forms.Label();
            this.labelGroupType = new System.Windows.Forms.Label();
            this.dtReportMonth = new System.Windows.Forms.DateTimePicker();
            this.cbGroupType = new System.Windows.Forms.ComboBox();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.groupBoxFilterByAccounts = new System.Windows.Forms.GroupBox();
            this.groupBoxService = new System.Windows.Forms.GroupBox();
            this.cbCombineHotWater = new System.Windows.Forms.CheckBox();
            this.cbServiceHot = new System.Windows.Forms.CheckBox();
            this.cbServiceAll = new System.Windows.Forms.CheckBox();
            this.cbServiceList = new System.Windows.Forms.CheckedListBox();
            this.btHide = new System.Windows.Forms.Button();
            this.groupBoxFilterByAccounts.SuspendLayout();
            this.groupBoxService.SuspendLayout();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer.AutoSize = true;
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.BoilerRoom001.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(3, 202);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(794, 248);
            this.reportViewer.TabIndex = 0;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(4, 176);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(95, 23);
            this.btnGenerate.TabIndex = 7;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.buttonGenerate_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(186, 22);
            this.labelTitle.TabIndex = 54;
            this.labelTitle.Text = "Отчет по котельным";
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(9, 121);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 50;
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
            this.addressPanel1.Location = new System.Drawing.Point(115, 95);
            this.addressPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel1.Name = "addressPanel1";
            this.addressPanel1.Size = new System.Drawing.Size(438, 22);
            this.addressPanel1.TabIndex = 46;
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(9, 97);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 13;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // labelPhysicalGroup
            // 
            this.labelPhysicalGroup.AutoSize = true;
            this.labelPhysicalGroup.Location = new System.Drawing.Point(7, 68);
            this.labelPhysicalGroup.Name = "labelPhysicalGroup";
            this.labelPhysicalGroup.Size = new System.Drawing.Size(78, 13);
            this.labelPhysicalGroup.TabIndex = 72;
            this.labelPhysicalGroup.Text = "Учет физ. лиц";
            // 
            // cbPhysicalGroup
            // 
            this.cbPhysicalGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhysicalGroup.FormattingEnabled = true;
            this.cbPhysicalGroup.Location = new System.Drawing.Point(88, 65);
            this.cbPhysicalGroup.Name = "cbPhysicalGroup";
            this.cbPhysicalGroup.Size = new System.Drawing.Size(225, 21);
            this.cbPhysicalGroup.TabIndex = 71;
            this.cbPhysicalGroup.SelectedIndexChanged += new System.EventHandler(this.cbPhysicalGroup_SelectedIndexChanged);
            // 
            // labelReportMonth
            // 
            this.labelReportMonth.AutoSize = true;
            this.labelReportMonth.Location = new System.Drawing.Point(8, 22);
            this.labelReportMonth.Name = "labelReportMonth";
            this.labelReportMonth.Size = new System.Drawing.Size(40, 13);
            this.labelReportMonth.TabIndex = 4;
            this.labelReportMonth.Text = "Месяц";
            // 
            // labelGroupType
            // 
            this.labelGroupType.AutoSize = true;
            this.labelGroupType.Location = new System.Drawing.Point(7, 44);
            this.labelGroupType.Name = "labelGroupType";
            this.labelGroupType.Size = new System.Drawing.Size(72, 13);
            this.labelGroupType.TabIndex = 70;
            this.labelGroupType.Text = "Группировка";
            // 
            // dtReportMonth
            // 
            this.dtReportMonth.CustomFormat = "MMMM yyyy";
            this.dtReportMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtReportMonth.Location = new System.Drawing.Point(88, 19);
            this.dtReportMonth.Name = "dtReportMonth";
            this.dtReportMonth.ShowUpDown = true;
            this.dtReportMonth.Size = new System.Drawing.Size(124, 20);
            this.dtReportMonth.TabIndex = 3;
            this.dtReportMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // cbGroupType
            // 
            this.cbGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupType.FormattingEnabled = true;
            this.cbGroupType.Location = new System.Drawing.Point(88, 41);
            this.cbGroupType.Name = "cbGroupType";
            this.cbGroupType.Size = new System.Drawing.Size(225, 21);
            this.cbGroupType.TabIndex = 69;
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(115, 121);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(438, 23);
            this.addressGroupPanel1.TabIndex = 73;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // groupBoxFilterByAccounts
            // 
            this.groupBoxFilterByAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFilterByAccounts.Controls.Add(this.addressGroupPanel1);
            this.groupBoxFilterByAccounts.Controls.Add(this.labelPhysicalGroup);
            this.groupBoxFilterByAccounts.Controls.Add(this.rbAddressGroup);
            this.groupBoxFilterByAccounts.Controls.Add(this.cbPhysicalGroup);
            this.groupBoxFilterByAccounts.Controls.Add(this.addressPanel1);
            this.groupBoxFilterByAccounts.Controls.Add(this.labelGroupType);
            this.groupBoxFilterByAccounts.Controls.Add(this.labelReportMonth);
            this.groupBoxFilterByAccounts.Controls.Add(this.cbGroupType);
            this.groupBoxFilterByAccounts.Controls.Add(this.rbAddress);
            this.groupBoxFilterByAccounts.Controls.Add(this.dtReportMonth);
            this.groupBoxFilterByAccounts.Location = new System.Drawing.Point(241, 24);
            this.groupBoxFilterByAccounts.Name = "groupBoxFilterByAccounts";
            this.groupBoxFilterByAccounts.Size = new System.Drawing.Size(556, 150);
            this.groupBoxFilterByAccounts.TabIndex = 56;
            this.groupBoxFilterByAccounts.TabStop = false;
            this.groupBoxFilterByAccounts.Text = "Фильтр по лицевым счетам";
            // 
            // groupBoxService
            // 
            this.groupBoxService.Controls.Add(this.cbCombineHotWater);
            this.groupBoxService.Controls.Add(this.cbServiceHot);
            this.groupBoxService.Controls.Add(this.cbServiceAll);
            this.groupBoxService.Controls.Add(this.cbServiceList);
            this.groupBoxService.Location = new System.Drawing.Point(4, 24);
            this.groupBoxService.Name = "groupBoxService";
            this.groupBoxService.Size = new System.Drawing.Size(237, 150);
            this.groupBoxService.TabIndex = 74;
            this.groupBoxService.TabStop = false;
            this.groupBoxService.Text = "Услуги";
            // 
            // cbCombineHotWater
            // 
            this.cbCombineHotWater.AutoSize = true;
            this.cbCombineHotWater.Location = new System.Drawing.Point(8, 129);
            this.cbCombineHotWater.Name = "cbCombineHotWater";
            this.cbCombineHotWater.Size = new System.Drawing.Size(200, 17);
            this.cbCombineHotWater.TabIndex = 74;
            this.cbCombineHotWater.Text = "Свернуть Горячее водоснабжение";
            this.cbCombineHotWater.UseVisualStyleBackColor = true;
            this.cbCombineHotWater.CheckedChanged += new System.EventHandler(this.cbCombineHotWater_CheckedChanged);
            // 
            // cbServiceHot
            // 
            this.cbServiceHot.AutoSize = true;
            this.cbServiceHot.Location = new System.Drawing.Point(91, 14);
            this.cbServiceHot.Name = "cbServiceHot";
            this.cbServiceHot.Size = new System.Drawing.Size(100, 17);
            this.cbServiceHot.TabIndex = 79;
            this.cbServiceHot.Tag = "";
            this.cbServiceHot.Text = "Услуги (тепло)";
            this.cbServiceHot.UseVisualStyleBackColor = true;
            this.cbServiceHot.CheckedChanged += new System.EventHandler(this.cbServiceHot_CheckedChanged);
            // 
            // cbServiceAll
            // 
            this.cbServiceAll.AutoSize = true;
            this.cbServiceAll.Location = new System.Drawing.Point(9, 14);
            this.cbServiceAll.Name = "cbServiceAll";
            this.cbServiceAll.Size = new System.Drawing.Size(81, 17);
            this.cbServiceAll.TabIndex = 78;
            this.cbServiceAll.Tag = "";
            this.cbServiceAll.Text = "Все услуги";
            this.cbServiceAll.UseVisualStyleBackColor = true;
            this.cbServiceAll.CheckedChanged += new System.EventHandler(this.cbServiceAll_CheckedChanged);
            // 
            // cbServiceList
            // 
            this.cbServiceList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbServiceList.CheckOnClick = true;
            this.cbServiceList.FormattingEnabled = true;
            this.cbServiceList.Location = new System.Drawing.Point(6, 31);
            this.cbServiceList.Name = "cbServiceList";
            this.cbServiceList.Size = new System.Drawing.Size(225, 94);
            this.cbServiceList.TabIndex = 75;
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(105, 176);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(95, 23);
            this.btHide.TabIndex = 75;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // BoilerRoomView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.groupBoxService);
            this.Controls.Add(this.groupBoxFilterByAccounts);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.reportViewer);
            this.Name = "BoilerRoomView";
            this.Size = new System.Drawing.Size(800, 453);
            this.groupBoxFilterByAccounts.ResumeLayout(false);
            this.groupBoxFilterByAccounts.PerformLayout();
            this.groupBoxService.ResumeLayout(false);
            this.groupBoxService.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.RadioButton rbAddress;
        private Infrastructure.UI.AddressPanel addressPanel1;
        private System.Windows.Forms.Label labelPhysicalGroup;
        private System.Windows.Forms.ComboBox cbPhysicalGroup;
        private System.Windows.Forms.Label labelReportMonth;
        private System.Windows.Forms.Label labelGroupType;
        private System.Windows.Forms.DateTimePicker dtReportMonth;
        private System.Windows.Forms.ComboBox cbGroupType;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private System.Windows.Forms.GroupBox groupBoxFilterByAccounts;
        private System.Windows.Forms.GroupBox groupBoxService;
        private System.Windows.Forms.CheckBox cbServiceHot;
        private System.Windows.Forms.CheckBox cbServiceAll;
        private System.Windows.Forms.CheckedListBox cbServiceList;
        private System.Windows.Forms.CheckBox cbCombineHotWater;
        private System.Windows.Forms.Button btHide;
    }
}
