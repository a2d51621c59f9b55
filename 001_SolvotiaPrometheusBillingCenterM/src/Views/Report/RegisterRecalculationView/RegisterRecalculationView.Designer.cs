namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.RegisterRecalculationView
{
	partial class RegisterRecalculationView
	{
		private System.ComponentModel.IContainer components = null;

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

		private void InitializeComponent()
		{
			this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
			this.btnGenerate = new System.Windows.Forms.Button();
			this.labelTitle = new System.Windows.Forms.Label();
			this.groupBoxFilters = new System.Windows.Forms.GroupBox();
			this.btnGroupTypeHelp = new System.Windows.Forms.Button();
			this.dtPeriodStart = new System.Windows.Forms.DateTimePicker();
			this.dtPeriodEnd = new System.Windows.Forms.DateTimePicker();
			this.labelPeriod = new System.Windows.Forms.Label();
			this.cbService = new System.Windows.Forms.ComboBox();
			this.labelService = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.cbPhysicalGroup = new System.Windows.Forms.ComboBox();
			this.labelGroupType = new System.Windows.Forms.Label();
			this.cbGroupType = new System.Windows.Forms.ComboBox();
			this.groupBoxFilterByAccounts = new System.Windows.Forms.GroupBox();
			this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
			this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
			this.rbAddressGroup = new System.Windows.Forms.RadioButton();
			this.rbAddress = new System.Windows.Forms.RadioButton();
			this.btHide = new System.Windows.Forms.Button();
			this.groupBoxFilters.SuspendLayout();
			this.groupBoxFilterByAccounts.SuspendLayout();
			this.SuspendLayout();
			// 
			// reportViewer
			// 
			this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Fine.rdlc";
			this.reportViewer.Location = new System.Drawing.Point(3, 188);
			this.reportViewer.Name = "reportViewer";
			this.reportViewer.Size = new System.Drawing.Size(769, 308);
			this.reportViewer.TabIndex = 20;
			this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
			// 
			// btnGenerate
			// 
			this.btnGenerate.Location = new System.Drawing.Point(8, 153);
			this.btnGenerate.Name = "btnGenerate";
			this.btnGenerate.Size = new System.Drawing.Size(92, 23);
			this.btnGenerate.TabIndex = 12;
			this.btnGenerate.Text = "Сформировать";
			this.btnGenerate.UseVisualStyleBackColor = true;
			this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
			this.labelTitle.ForeColor = System.Drawing.Color.Navy;
			this.labelTitle.Location = new System.Drawing.Point(6, 4);
			this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(200, 22);
			this.labelTitle.TabIndex = 47;
			this.labelTitle.Text = "Реестр перерасчетов";
			// 
			// groupBoxFilters
			// 
			this.groupBoxFilters.Controls.Add(this.btnGroupTypeHelp);
			this.groupBoxFilters.Controls.Add(this.dtPeriodStart);
			this.groupBoxFilters.Controls.Add(this.dtPeriodEnd);
			this.groupBoxFilters.Controls.Add(this.labelPeriod);
			this.groupBoxFilters.Controls.Add(this.cbService);
			this.groupBoxFilters.Controls.Add(this.labelService);
			this.groupBoxFilters.Controls.Add(this.label4);
			this.groupBoxFilters.Controls.Add(this.cbPhysicalGroup);
			this.groupBoxFilters.Controls.Add(this.labelGroupType);
			this.groupBoxFilters.Controls.Add(this.cbGroupType);
			this.groupBoxFilters.Location = new System.Drawing.Point(4, 28);
			this.groupBoxFilters.Name = "groupBoxFilters";
			this.groupBoxFilters.Size = new System.Drawing.Size(362, 119);
			this.groupBoxFilters.TabIndex = 74;
			this.groupBoxFilters.TabStop = false;
			this.groupBoxFilters.Text = "Фильтры";
			// 
			// btnGroupTypeHelp
			// 
			this.btnGroupTypeHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnGroupTypeHelp.Location = new System.Drawing.Point(337, 42);
			this.btnGroupTypeHelp.Name = "btnGroupTypeHelp";
			this.btnGroupTypeHelp.Size = new System.Drawing.Size(21, 21);
			this.btnGroupTypeHelp.TabIndex = 78;
			this.btnGroupTypeHelp.Text = "?";
			this.btnGroupTypeHelp.UseVisualStyleBackColor = true;
			this.btnGroupTypeHelp.Click += new System.EventHandler(this.btnGroupTypeHelp_Click);
			// 
			// dtPeriodStart
			// 
			this.dtPeriodStart.Location = new System.Drawing.Point(88, 18);
			this.dtPeriodStart.MaxDate = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
			this.dtPeriodStart.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.dtPeriodStart.Name = "dtPeriodStart";
			this.dtPeriodStart.Size = new System.Drawing.Size(114, 20);
			this.dtPeriodStart.TabIndex = 76;
			this.dtPeriodStart.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
			// 
			// dtPeriodEnd
			// 
			this.dtPeriodEnd.Location = new System.Drawing.Point(206, 18);
			this.dtPeriodEnd.MaxDate = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
			this.dtPeriodEnd.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.dtPeriodEnd.Name = "dtPeriodEnd";
			this.dtPeriodEnd.Size = new System.Drawing.Size(114, 20);
			this.dtPeriodEnd.TabIndex = 77;
			this.dtPeriodEnd.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
			// 
			// labelPeriod
			// 
			this.labelPeriod.AutoSize = true;
			this.labelPeriod.Location = new System.Drawing.Point(8, 21);
			this.labelPeriod.Name = "labelPeriod";
			this.labelPeriod.Size = new System.Drawing.Size(45, 13);
			this.labelPeriod.TabIndex = 75;
			this.labelPeriod.Text = "Период";
			// 
			// cbService
			// 
			this.cbService.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbService.FormattingEnabled = true;
			this.cbService.Location = new System.Drawing.Point(88, 90);
			this.cbService.Name = "cbService";
			this.cbService.Size = new System.Drawing.Size(245, 21);
			this.cbService.TabIndex = 74;
			this.cbService.SelectedIndexChanged += new System.EventHandler(this.cbService_SelectedIndexChanged);
			// 
			// labelService
			// 
			this.labelService.AutoSize = true;
			this.labelService.Location = new System.Drawing.Point(8, 94);
			this.labelService.Name = "labelService";
			this.labelService.Size = new System.Drawing.Size(43, 13);
			this.labelService.TabIndex = 73;
			this.labelService.Text = "Услуга";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(7, 69);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(78, 13);
			this.label4.TabIndex = 72;
			this.label4.Text = "Учет физ. лиц";
			// 
			// cbPhysicalGroup
			// 
			this.cbPhysicalGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cbPhysicalGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPhysicalGroup.FormattingEnabled = true;
			this.cbPhysicalGroup.Location = new System.Drawing.Point(88, 66);
			this.cbPhysicalGroup.Name = "cbPhysicalGroup";
			this.cbPhysicalGroup.Size = new System.Drawing.Size(245, 21);
			this.cbPhysicalGroup.TabIndex = 71;
			this.cbPhysicalGroup.SelectedIndexChanged += new System.EventHandler(this.cbPhysicalGroup_SelectedIndexChanged);
			// 
			// labelGroupType
			// 
			this.labelGroupType.AutoSize = true;
			this.labelGroupType.Location = new System.Drawing.Point(7, 45);
			this.labelGroupType.Name = "labelGroupType";
			this.labelGroupType.Size = new System.Drawing.Size(72, 13);
			this.labelGroupType.TabIndex = 70;
			this.labelGroupType.Text = "Группировка";
			// 
			// cbGroupType
			// 
			this.cbGroupType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cbGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGroupType.FormattingEnabled = true;
			this.cbGroupType.Location = new System.Drawing.Point(88, 42);
			this.cbGroupType.Name = "cbGroupType";
			this.cbGroupType.Size = new System.Drawing.Size(245, 21);
			this.cbGroupType.TabIndex = 69;
			this.cbGroupType.SelectedIndexChanged += new System.EventHandler(this.cbGroupType_SelectedIndexChanged);
			// 
			// groupBoxFilterByAccounts
			// 
			this.groupBoxFilterByAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxFilterByAccounts.Controls.Add(this.addressGroupPanel1);
			this.groupBoxFilterByAccounts.Controls.Add(this.accountPicker1);
			this.groupBoxFilterByAccounts.Controls.Add(this.rbAddressGroup);
			this.groupBoxFilterByAccounts.Controls.Add(this.rbAddress);
			this.groupBoxFilterByAccounts.Location = new System.Drawing.Point(372, 28);
			this.groupBoxFilterByAccounts.Name = "groupBoxFilterByAccounts";
			this.groupBoxFilterByAccounts.Size = new System.Drawing.Size(398, 119);
			this.groupBoxFilterByAccounts.TabIndex = 73;
			this.groupBoxFilterByAccounts.TabStop = false;
			this.groupBoxFilterByAccounts.Text = "Фильтр по лицевым счетам";
			// 
			// addressGroupPanel1
			// 
			this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.addressGroupPanel1.CurrentAddressTop = null;
			this.addressGroupPanel1.CurrentHeatRegion = null;
			this.addressGroupPanel1.Location = new System.Drawing.Point(114, 43);
			this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.addressGroupPanel1.Name = "addressGroupPanel1";
			this.addressGroupPanel1.Size = new System.Drawing.Size(278, 23);
			this.addressGroupPanel1.TabIndex = 73;
			this.addressGroupPanel1.WithMergeObjectCompany = false;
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
			this.accountPicker1.Location = new System.Drawing.Point(114, 17);
			this.accountPicker1.Name = "accountPicker1";
			this.accountPicker1.Size = new System.Drawing.Size(278, 23);
			this.accountPicker1.TabIndex = 28;
			// 
			// rbAddressGroup
			// 
			this.rbAddressGroup.AutoSize = true;
			this.rbAddressGroup.Location = new System.Drawing.Point(6, 46);
			this.rbAddressGroup.Name = "rbAddressGroup";
			this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
			this.rbAddressGroup.TabIndex = 50;
			this.rbAddressGroup.TabStop = true;
			this.rbAddressGroup.Text = "Группа адресов";
			this.rbAddressGroup.UseVisualStyleBackColor = true;
			this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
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
			// btHide
			// 
			this.btHide.Location = new System.Drawing.Point(106, 153);
			this.btHide.Name = "btHide";
			this.btHide.Size = new System.Drawing.Size(92, 23);
			this.btHide.TabIndex = 75;
			this.btHide.Text = "Закрыт&ь";
			this.btHide.UseVisualStyleBackColor = true;
			this.btHide.Click += new System.EventHandler(this.btHide_Click);
			// 
			// RegisterRecalculationView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btHide);
			this.Controls.Add(this.groupBoxFilters);
			this.Controls.Add(this.groupBoxFilterByAccounts);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.reportViewer);
			this.Controls.Add(this.btnGenerate);
			this.Name = "RegisterRecalculationView";
			this.Size = new System.Drawing.Size(775, 499);
			this.groupBoxFilters.ResumeLayout(false);
			this.groupBoxFilters.PerformLayout();
			this.groupBoxFilterByAccounts.ResumeLayout(false);
			this.groupBoxFilterByAccounts.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
		private System.Windows.Forms.Button btnGenerate;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.GroupBox groupBoxFilters;
		private System.Windows.Forms.ComboBox cbService;
		private System.Windows.Forms.Label labelService;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cbPhysicalGroup;
		private System.Windows.Forms.Label labelGroupType;
		private System.Windows.Forms.ComboBox cbGroupType;
		private System.Windows.Forms.GroupBox groupBoxFilterByAccounts;
		private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
		private System.Windows.Forms.RadioButton rbAddressGroup;
		private System.Windows.Forms.RadioButton rbAddress;
		private System.Windows.Forms.DateTimePicker dtPeriodStart;
		private System.Windows.Forms.DateTimePicker dtPeriodEnd;
		private System.Windows.Forms.Label labelPeriod;
		private Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel addressGroupPanel1;
		private System.Windows.Forms.Button btHide;
		private System.Windows.Forms.Button btnGroupTypeHelp;
	}
}
