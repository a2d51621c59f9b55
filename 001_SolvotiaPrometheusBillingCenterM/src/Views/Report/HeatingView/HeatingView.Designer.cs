using System.Drawing;
using System.Windows.Forms;
using FastReport;
using FastReport.Preview;
using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.HeatingView
{
    public partial class HeatingView
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelReportMonth = new Label();
            this.dtReportMonth = new DateTimePicker();
            this.buttonGenerate = new Button();
            this.groupBoxFilters = new GroupBox();
            this.labelReportType = new Label();
            this.cbReportType = new ComboBox();
            this.btnReportHelp = new Button();
            this.labelPhysicalGroup = new Label();
            this.cbPhysicalGroup = new ComboBox();
            this.labelGroupType = new Label();
            this.cbGroupType = new ComboBox();
            this.labelTitle = new Label();
            this.groupBoxAccNum = new GroupBox();
            this.addressGroupPanel1 = new AddressGroupPanel();
            this.rbAddressGroup = new RadioButton();
            this.accountPicker1 = new AccountPicker();
            this.rbAddress = new RadioButton();
            this.btHide = new Button();
            this.previewControl1 = new PreviewControl();
            this.groupBoxFilters.SuspendLayout();
            this.groupBoxAccNum.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelReportMonth
            // 
            this.labelReportMonth.AutoSize = true;
            this.labelReportMonth.Location = new Point(6, 19);
            this.labelReportMonth.Name = "labelReportMonth";
            this.labelReportMonth.Size = new Size(40, 13);
            this.labelReportMonth.TabIndex = 4;
            this.labelReportMonth.Text = "Месяц";
            // 
            // dtReportMonth
            // 
            this.dtReportMonth.CustomFormat = "MMMM yyyy";
            this.dtReportMonth.Format = DateTimePickerFormat.Custom;
            this.dtReportMonth.Location = new Point(85, 16);
            this.dtReportMonth.Name = "dtReportMonth";
            this.dtReportMonth.ShowUpDown = true;
            this.dtReportMonth.Size = new Size(124, 20);
            this.dtReportMonth.TabIndex = 3;
            this.dtReportMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // buttonGenerate
            // 
            this.buttonGenerate.Location = new Point(5, 141);
            this.buttonGenerate.Name = "buttonGenerate";
            this.buttonGenerate.Size = new Size(95, 23);
            this.buttonGenerate.TabIndex = 5;
            this.buttonGenerate.Text = "Сформировать";
            this.buttonGenerate.UseVisualStyleBackColor = true;
            this.buttonGenerate.Click += new System.EventHandler(this.buttonGenerate_Click);
            // 
            // groupBoxFilters
            // 
            this.groupBoxFilters.Controls.Add(this.labelReportType);
            this.groupBoxFilters.Controls.Add(this.cbReportType);
            this.groupBoxFilters.Controls.Add(this.btnReportHelp);
            this.groupBoxFilters.Controls.Add(this.labelPhysicalGroup);
            this.groupBoxFilters.Controls.Add(this.cbPhysicalGroup);
            this.groupBoxFilters.Controls.Add(this.labelReportMonth);
            this.groupBoxFilters.Controls.Add(this.labelGroupType);
            this.groupBoxFilters.Controls.Add(this.dtReportMonth);
            this.groupBoxFilters.Controls.Add(this.cbGroupType);
            this.groupBoxFilters.Location = new Point(3, 27);
            this.groupBoxFilters.Name = "groupBoxFilters";
            this.groupBoxFilters.Size = new Size(391, 111);
            this.groupBoxFilters.TabIndex = 17;
            this.groupBoxFilters.TabStop = false;
            this.groupBoxFilters.Text = "Фильтры";
            // 
            // labelReportType
            // 
            this.labelReportType.AutoSize = true;
            this.labelReportType.Location = new Point(6, 42);
            this.labelReportType.Name = "labelReportType";
            this.labelReportType.Size = new Size(65, 13);
            this.labelReportType.TabIndex = 75;
            this.labelReportType.Text = "Тип отчета:";
            // 
            // cbReportType
            // 
            this.cbReportType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbReportType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbReportType.FormattingEnabled = true;
            this.cbReportType.Location = new Point(85, 39);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new Size(280, 21);
            this.cbReportType.TabIndex = 74;
            this.cbReportType.SelectedIndexChanged += new System.EventHandler(this.cbReportType_SelectedIndexChanged);
            // 
            // btnReportHelp
            // 
            this.btnReportHelp.Location = new Point(367, 39);
            this.btnReportHelp.Name = "btnReportHelp";
            this.btnReportHelp.Size = new Size(21, 21);
            this.btnReportHelp.TabIndex = 46;
            this.btnReportHelp.Text = "?";
            this.btnReportHelp.UseVisualStyleBackColor = true;
            this.btnReportHelp.Click += new System.EventHandler(this.btnReportHelp_Click);
            // 
            // labelPhysicalGroup
            // 
            this.labelPhysicalGroup.AutoSize = true;
            this.labelPhysicalGroup.Location = new Point(5, 90);
            this.labelPhysicalGroup.Name = "labelPhysicalGroup";
            this.labelPhysicalGroup.Size = new Size(78, 13);
            this.labelPhysicalGroup.TabIndex = 72;
            this.labelPhysicalGroup.Text = "Учет физ. лиц";
            // 
            // cbPhysicalGroup
            // 
            this.cbPhysicalGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbPhysicalGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPhysicalGroup.FormattingEnabled = true;
            this.cbPhysicalGroup.Location = new Point(85, 87);
            this.cbPhysicalGroup.Name = "cbPhysicalGroup";
            this.cbPhysicalGroup.Size = new Size(304, 21);
            this.cbPhysicalGroup.TabIndex = 71;
            this.cbPhysicalGroup.SelectedIndexChanged += new System.EventHandler(this.cbPhysicalGroup_SelectedIndexChanged);
            // 
            // labelGroupType
            // 
            this.labelGroupType.AutoSize = true;
            this.labelGroupType.Location = new Point(5, 66);
            this.labelGroupType.Name = "labelGroupType";
            this.labelGroupType.Size = new Size(72, 13);
            this.labelGroupType.TabIndex = 70;
            this.labelGroupType.Text = "Группировка";
            // 
            // cbGroupType
            // 
            this.cbGroupType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbGroupType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbGroupType.FormattingEnabled = true;
            this.cbGroupType.Location = new Point(85, 63);
            this.cbGroupType.Name = "cbGroupType";
            this.cbGroupType.Size = new Size(280, 21);
            this.cbGroupType.TabIndex = 69;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new Font("Arial", 14.25f);
            this.labelTitle.ForeColor = Color.Navy;
            this.labelTitle.Location = new Point(6, 4);
            this.labelTitle.Margin = new Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(199, 22);
            this.labelTitle.TabIndex = 42;
            this.labelTitle.Text = "Отчеты по отоплению";
            // 
            // groupBoxAccNum
            // 
            this.groupBoxAccNum.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxAccNum.Controls.Add(this.addressGroupPanel1);
            this.groupBoxAccNum.Controls.Add(this.rbAddressGroup);
            this.groupBoxAccNum.Controls.Add(this.accountPicker1);
            this.groupBoxAccNum.Controls.Add(this.rbAddress);
            this.groupBoxAccNum.Location = new Point(396, 28);
            this.groupBoxAccNum.Name = "groupBoxAccNum";
            this.groupBoxAccNum.Size = new Size(401, 110);
            this.groupBoxAccNum.TabIndex = 44;
            this.groupBoxAccNum.TabStop = false;
            this.groupBoxAccNum.Text = "Фильтры по адресам";
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new Point(73, 44);
            this.addressGroupPanel1.Margin = new Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new Size(322, 23);
            this.addressGroupPanel1.TabIndex = 78;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new Point(7, 46);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new Size(63, 17);
            this.rbAddressGroup.TabIndex = 32;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "Группа ";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.accountPicker1.IsAccountIdVisible = true;
            this.accountPicker1.IsAddressPanelInSecondLine = false;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = false;
            this.accountPicker1.IsGkhNumberVisible = false;
            this.accountPicker1.IsImportedNumberVisible = false;
            this.accountPicker1.Location = new Point(73, 17);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new Size(322, 23);
            this.accountPicker1.TabIndex = 30;
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new Point(7, 19);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new Size(56, 17);
            this.rbAddress.TabIndex = 13;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // btHide
            // 
            this.btHide.Location = new Point(104, 141);
            this.btHide.Name = "btHide";
            this.btHide.Size = new Size(95, 23);
            this.btHide.TabIndex = 45;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // previewControl1
            // 
            this.previewControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.previewControl1.BackColor = SystemColors.AppWorkspace;
            this.previewControl1.Buttons = PreviewButtons.Print | PreviewButtons.Save | PreviewButtons.Find | PreviewButtons.Zoom | PreviewButtons.PageSetup | PreviewButtons.Navigator;
            this.previewControl1.Clouds = default(PreviewClouds);
            this.previewControl1.Font = new Font("Tahoma", 8f);
            this.previewControl1.Location = new Point(3, 178);
            this.previewControl1.Name = "previewControl1";
            this.previewControl1.PageOffset = new Point(10, 10);
            this.previewControl1.RightToLeft = RightToLeft.No;
            this.previewControl1.Size = new Size(794, 277);
            this.previewControl1.TabIndex = 82;
            // 
            // HeatingView
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.previewControl1);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.groupBoxAccNum);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBoxFilters);
            this.Controls.Add(this.buttonGenerate);
            this.Name = "HeatingView";
            this.Size = new Size(800, 458);
            this.groupBoxFilters.ResumeLayout(false);
            this.groupBoxFilters.PerformLayout();
            this.groupBoxAccNum.ResumeLayout(false);
            this.groupBoxAccNum.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label labelReportMonth;
        private Button buttonGenerate;
        private DateTimePicker dtReportMonth;
        private GroupBox groupBoxFilters;
        private Label labelTitle;
        private Label labelGroupType;
        private ComboBox cbGroupType;
        private GroupBox groupBoxAccNum;
        private AccountPicker accountPicker1;
        private RadioButton rbAddress;
        private RadioButton rbAddressGroup;
        private Label labelPhysicalGroup;
        private ComboBox cbPhysicalGroup;
        private AddressGroupPanel addressGroupPanel1;
        private Button btnReportHelp;
        private Label labelReportType;
        private ComboBox cbReportType;
        private Button btHide;
        private PreviewControl previewControl1;
    }
}
