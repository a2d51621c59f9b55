namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.PaymentAggView
{
    partial class PaymentAggView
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
            this.labelStart = new System.Windows.Forms.Label();
            this.dtPeriodStart = new System.Windows.Forms.DateTimePicker();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbExceptSubsidy = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbPhysicalGroup = new System.Windows.Forms.ComboBox();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.cbExceptMoveoverpayment = new System.Windows.Forms.CheckBox();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.cbIncludeSocial = new System.Windows.Forms.CheckBox();
            this.labelGroupType = new System.Windows.Forms.Label();
            this.accountPicker = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.cbGroupType = new System.Windows.Forms.ComboBox();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.dtPeriodEnd = new System.Windows.Forms.DateTimePicker();
            this.labelEnd = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btHide = new System.Windows.Forms.Button();
            this.previewControl1 = new FastReport.Preview.PreviewControl();
            this.groupBoxService = new System.Windows.Forms.GroupBox();
            this.cbServiceHot = new System.Windows.Forms.CheckBox();
            this.cbServiceAll = new System.Windows.Forms.CheckBox();
            this.cbServiceList = new System.Windows.Forms.CheckedListBox();
            this.groupBox1.SuspendLayout();
            this.groupBoxService.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point(7, 115);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(129, 13);
            this.labelStart.TabIndex = 2;
            this.labelStart.Text = "Дата реестра оплаты с:";
            // 
            // dtPeriodStart
            // 
            this.dtPeriodStart.CustomFormat = "";
            this.dtPeriodStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPeriodStart.Location = new System.Drawing.Point(142, 113);
            this.dtPeriodStart.Name = "dtPeriodStart";
            this.dtPeriodStart.Size = new System.Drawing.Size(92, 20);
            this.dtPeriodStart.TabIndex = 0;
            this.dtPeriodStart.Value = new System.DateTime(2010, 2, 1, 0, 0, 0, 0);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(3, 232);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(92, 23);
            this.btnGenerate.TabIndex = 3;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cbExceptSubsidy);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cbPhysicalGroup);
            this.groupBox1.Controls.Add(this.addressGroupPanel1);
            this.groupBox1.Controls.Add(this.cbExceptMoveoverpayment);
            this.groupBox1.Controls.Add(this.rbAddressGroup);
            this.groupBox1.Controls.Add(this.cbIncludeSocial);
            this.groupBox1.Controls.Add(this.labelGroupType);
            this.groupBox1.Controls.Add(this.accountPicker);
            this.groupBox1.Controls.Add(this.cbGroupType);
            this.groupBox1.Controls.Add(this.rbAddress);
            this.groupBox1.Controls.Add(this.dtPeriodEnd);
            this.groupBox1.Controls.Add(this.labelEnd);
            this.groupBox1.Controls.Add(this.dtPeriodStart);
            this.groupBox1.Controls.Add(this.labelStart);
            this.groupBox1.Location = new System.Drawing.Point(241, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(673, 196);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Фильтр";
            // 
            // cbExceptSubsidy
            // 
            this.cbExceptSubsidy.AutoSize = true;
            this.cbExceptSubsidy.Location = new System.Drawing.Point(10, 156);
            this.cbExceptSubsidy.Name = "cbExceptSubsidy";
            this.cbExceptSubsidy.Size = new System.Drawing.Size(303, 17);
            this.cbExceptSubsidy.TabIndex = 76;
            this.cbExceptSubsidy.Text = "исключить субсидии из-за невозможности взыскания";
            this.cbExceptSubsidy.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 75;
            this.label4.Text = "Учет физ. лиц";
            // 
            // cbPhysicalGroup
            // 
            this.cbPhysicalGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhysicalGroup.FormattingEnabled = true;
            this.cbPhysicalGroup.Location = new System.Drawing.Point(88, 86);
            this.cbPhysicalGroup.Name = "cbPhysicalGroup";
            this.cbPhysicalGroup.Size = new System.Drawing.Size(309, 21);
            this.cbPhysicalGroup.TabIndex = 74;
            this.cbPhysicalGroup.SelectedIndexChanged += new System.EventHandler(this.cbPhysicalGroup_SelectedIndexChanged);
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(182, 36);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(488, 23);
            this.addressGroupPanel1.TabIndex = 73;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // cbExceptMoveoverpayment
            // 
            this.cbExceptMoveoverpayment.AutoSize = true;
            this.cbExceptMoveoverpayment.Location = new System.Drawing.Point(10, 136);
            this.cbExceptMoveoverpayment.Name = "cbExceptMoveoverpayment";
            this.cbExceptMoveoverpayment.Size = new System.Drawing.Size(336, 17);
            this.cbExceptMoveoverpayment.TabIndex = 8;
            this.cbExceptMoveoverpayment.Text = "исключить межуслужные перерасчеты, выбранного периода";
            this.cbExceptMoveoverpayment.UseVisualStyleBackColor = true;
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(13, 36);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 50;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // cbIncludeSocial
            // 
            this.cbIncludeSocial.AutoSize = true;
            this.cbIncludeSocial.Location = new System.Drawing.Point(10, 176);
            this.cbIncludeSocial.Name = "cbIncludeSocial";
            this.cbIncludeSocial.Size = new System.Drawing.Size(147, 17);
            this.cbIncludeSocial.TabIndex = 7;
            this.cbIncludeSocial.Text = "учитывать соц.выплаты";
            this.cbIncludeSocial.UseVisualStyleBackColor = true;
            // 
            // labelGroupType
            // 
            this.labelGroupType.AutoSize = true;
            this.labelGroupType.Location = new System.Drawing.Point(7, 65);
            this.labelGroupType.Name = "labelGroupType";
            this.labelGroupType.Size = new System.Drawing.Size(75, 13);
            this.labelGroupType.TabIndex = 6;
            this.labelGroupType.Text = "Группировка:";
            // 
            // accountPicker
            // 
            this.accountPicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountPicker.IsAccountIdVisible = false;
            this.accountPicker.IsAddressPanelInSecondLine = false;
            this.accountPicker.IsAutoShowAddressStripHouse = true;
            this.accountPicker.IsDisplayAllAddress = false;
            this.accountPicker.IsDisplayAllFlatAddress = false;
            this.accountPicker.IsFillByAccountId = false;
            this.accountPicker.IsGkhNumberVisible = false;
            this.accountPicker.IsImportedNumberVisible = false;
            this.accountPicker.Location = new System.Drawing.Point(72, 10);
            this.accountPicker.Margin = new System.Windows.Forms.Padding(0);
            this.accountPicker.Name = "accountPicker";
            this.accountPicker.Size = new System.Drawing.Size(598, 22);
            this.accountPicker.TabIndex = 46;
            // 
            // cbGroupType
            // 
            this.cbGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupType.FormattingEnabled = true;
            this.cbGroupType.Location = new System.Drawing.Point(88, 62);
            this.cbGroupType.Name = "cbGroupType";
            this.cbGroupType.Size = new System.Drawing.Size(309, 21);
            this.cbGroupType.TabIndex = 5;
            this.cbGroupType.SelectedIndexChanged += new System.EventHandler(this.cbGroupType_SelectedIndexChanged);
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(13, 12);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(56, 17);
            this.rbAddress.TabIndex = 13;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "Адрес";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // dtPeriodEnd
            // 
            this.dtPeriodEnd.CustomFormat = "";
            this.dtPeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPeriodEnd.Location = new System.Drawing.Point(262, 113);
            this.dtPeriodEnd.Name = "dtPeriodEnd";
            this.dtPeriodEnd.Size = new System.Drawing.Size(92, 20);
            this.dtPeriodEnd.TabIndex = 4;
            this.dtPeriodEnd.Value = new System.DateTime(2010, 2, 1, 0, 0, 0, 0);
            // 
            // labelEnd
            // 
            this.labelEnd.AutoSize = true;
            this.labelEnd.Location = new System.Drawing.Point(234, 117);
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Size = new System.Drawing.Size(28, 13);
            this.labelEnd.TabIndex = 3;
            this.labelEnd.Text = " по: ";
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(243, 22);
            this.labelTitle.TabIndex = 58;
            this.labelTitle.Text = "Сводный отчет по оплатам";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(251, 7);
            this.label1.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 18);
            this.label1.TabIndex = 59;
            this.label1.Text = "(строится по дебиторке)";
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(101, 232);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(92, 23);
            this.btHide.TabIndex = 60;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // previewControl1
            // 
            this.previewControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.previewControl1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.previewControl1.Buttons = ((FastReport.PreviewButtons)((((((FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save)
            | FastReport.PreviewButtons.Find)
            | FastReport.PreviewButtons.Zoom)
            | FastReport.PreviewButtons.PageSetup)
            | FastReport.PreviewButtons.Navigator)));
            this.previewControl1.Clouds = FastReport.PreviewClouds.None;
            this.previewControl1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.previewControl1.Location = new System.Drawing.Point(3, 262);
            this.previewControl1.Name = "previewControl1";
            this.previewControl1.PageOffset = new System.Drawing.Point(10, 10);
            this.previewControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.previewControl1.Size = new System.Drawing.Size(911, 340);
            this.previewControl1.TabIndex = 76;
            // 
            // groupBoxService
            // 
            this.groupBoxService.Controls.Add(this.cbServiceHot);
            this.groupBoxService.Controls.Add(this.cbServiceAll);
            this.groupBoxService.Controls.Add(this.cbServiceList);
            this.groupBoxService.Location = new System.Drawing.Point(4, 28);
            this.groupBoxService.Name = "groupBoxService";
            this.groupBoxService.Size = new System.Drawing.Size(237, 196);
            this.groupBoxService.TabIndex = 77;
            this.groupBoxService.TabStop = false;
            this.groupBoxService.Text = "Услуги";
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
            this.cbServiceList.Size = new System.Drawing.Size(225, 154);
            this.cbServiceList.TabIndex = 75;
            // 
            // PaymentAggView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxService);
            this.Controls.Add(this.previewControl1);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnGenerate);
            this.Name = "PaymentAggView";
            this.Size = new System.Drawing.Size(917, 605);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxService.ResumeLayout(false);
            this.groupBoxService.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.DateTimePicker dtPeriodStart;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker dtPeriodEnd;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.ComboBox cbGroupType;
        private System.Windows.Forms.Label labelGroupType;
        private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
        private System.Windows.Forms.RadioButton rbAddressGroup;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker;
        private System.Windows.Forms.RadioButton rbAddress;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.CheckBox cbIncludeSocial;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.CheckBox cbExceptMoveoverpayment;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbPhysicalGroup;
        private FastReport.Preview.PreviewControl previewControl1;
        private System.Windows.Forms.GroupBox groupBoxService;
        private System.Windows.Forms.CheckBox cbServiceHot;
        private System.Windows.Forms.CheckBox cbServiceAll;
        private System.Windows.Forms.CheckedListBox cbServiceList;
        private System.Windows.Forms.CheckBox cbExceptSubsidy;
    }
}
