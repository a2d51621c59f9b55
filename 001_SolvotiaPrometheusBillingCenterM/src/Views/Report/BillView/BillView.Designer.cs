using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.BillView
{
	partial class BillView
	{
		#region Windows Form Designer generated code

		/// <summary>Освободить все используемые ресурсы.</summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(_presenter != null)
				    _presenter.Dispose();
				    
				if(components != null) 
				    components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FastReport.Design.DesignerSettings designerSettings1 = new FastReport.Design.DesignerSettings();
            FastReport.Design.DesignerRestrictions designerRestrictions1 = new FastReport.Design.DesignerRestrictions();
            FastReport.Export.Email.EmailSettings emailSettings1 = new FastReport.Export.Email.EmailSettings();
            FastReport.PreviewSettings previewSettings1 = new FastReport.PreviewSettings();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Solvotia.Prometheus.BillingCenterModule.Views.Report.BillView.BillView));
            FastReport.ReportSettings reportSettings1 = new FastReport.ReportSettings();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.groupBoxAccNum = new System.Windows.Forms.GroupBox();
            this.textBoxAccountGroup = new System.Windows.Forms.TextBox();
            this.rbAccountGroup = new System.Windows.Forms.RadioButton();
            this.rbAddressGroup = new System.Windows.Forms.RadioButton();
            this.addressGroupPanel1 = new Solvotia.Prometheus.Infrastructure.UI.AddressGroupPanel();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.dtReportMonth = new System.Windows.Forms.DateTimePicker();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.labelTitle = new System.Windows.Forms.Label();
            this.tabControlReport = new System.Windows.Forms.TabControl();
            this.tabPageBill = new System.Windows.Forms.TabPage();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.tabPageBillProtocol = new System.Windows.Forms.TabPage();
            this.reportViewerProtocol = new Microsoft.Reporting.WinForms.ReportViewer();
            this.tabPageBillQR = new System.Windows.Forms.TabPage();
            this.previewControl1 = new FastReport.Preview.PreviewControl();
            this.tabPageBillProtocolQR = new System.Windows.Forms.TabPage();
            this.previewControl_protocol = new FastReport.Preview.PreviewControl();
            this.btnProtocol = new System.Windows.Forms.Button();
            this.cbNullBillInclude = new System.Windows.Forms.CheckBox();
            this.cbExclusionAddressUse = new System.Windows.Forms.CheckBox();
            this.btnGeneratePdf = new System.Windows.Forms.Button();
            this.gbFilterAdvance = new System.Windows.Forms.GroupBox();
            this.btnHelpTitleSendWay = new System.Windows.Forms.Button();
            this.labelSendWay = new System.Windows.Forms.Label();
            this.cbSendWay = new System.Windows.Forms.ComboBox();
            this.bntHelpTitle5a = new System.Windows.Forms.Button();
            this.labelBillFormat = new System.Windows.Forms.Label();
            this.cbBillFormat = new System.Windows.Forms.ComboBox();
            this.cbCalculatePenalty = new System.Windows.Forms.CheckBox();
            this.cbFioVisible = new System.Windows.Forms.CheckBox();
            this.labelAccountStatus = new System.Windows.Forms.Label();
            this.cbIncludeQrCode = new System.Windows.Forms.CheckBox();
            this.cbAccountStatus = new System.Windows.Forms.ComboBox();
            this.cbGroupHotWaterYesNo = new System.Windows.Forms.ComboBox();
            this.cbExclusionAccountWithoutChange = new System.Windows.Forms.CheckBox();
            this.comboBoxBillDebitType = new System.Windows.Forms.ComboBox();
            this.numericUpDownDebitMonth = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.numericUpDownAmount = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.groupBoxBillDebitType = new System.Windows.Forms.GroupBox();
            this.checkBoxPrintDebitBill = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelMinAmount = new System.Windows.Forms.Label();
            this.btHide = new System.Windows.Forms.Button();
            this.environmentSettings1 = new FastReport.EnvironmentSettings();
            this.btnGoToAccountEdit = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.numAccountsInFile = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.btCalculatePenalty = new System.Windows.Forms.Button();
            this.groupBoxAccNum.SuspendLayout();
            this.tabControlReport.SuspendLayout();
            this.tabPageBill.SuspendLayout();
            this.tabPageBillProtocol.SuspendLayout();
            this.tabPageBillQR.SuspendLayout();
            this.tabPageBillProtocolQR.SuspendLayout();
            this.gbFilterAdvance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDebitMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAmount)).BeginInit();
            this.groupBoxBillDebitType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAccountsInFile)).BeginInit();
            this.SuspendLayout();
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(11, 214);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(96, 23);
            this.btnGenerate.TabIndex = 3;
            this.btnGenerate.Text = "Сформировать";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // reportViewer
            // 
            this.reportViewer.AllowDrop = true;
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.KeepSessionAlive = false;
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Bill201105.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(3, 3);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.PageCountMode = Microsoft.Reporting.WinForms.PageCountMode.Estimate;
            this.reportViewer.Size = new System.Drawing.Size(1084, 256);
            this.reportViewer.TabIndex = 9;
            this.reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            // 
            // groupBoxAccNum
            // 
            this.groupBoxAccNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAccNum.Controls.Add(this.textBoxAccountGroup);
            this.groupBoxAccNum.Controls.Add(this.rbAccountGroup);
            this.groupBoxAccNum.Controls.Add(this.rbAddressGroup);
            this.groupBoxAccNum.Controls.Add(this.addressGroupPanel1);
            this.groupBoxAccNum.Controls.Add(this.accountPicker1);
            this.groupBoxAccNum.Controls.Add(this.rbAddress);
            this.groupBoxAccNum.Location = new System.Drawing.Point(376, 24);
            this.groupBoxAccNum.Name = "groupBoxAccNum";
            this.groupBoxAccNum.Size = new System.Drawing.Size(726, 134);
            this.groupBoxAccNum.TabIndex = 16;
            this.groupBoxAccNum.TabStop = false;
            this.groupBoxAccNum.Text = "Фильтр по лицевым счетам";
            // 
            // textBoxAccountGroup
            // 
            this.textBoxAccountGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAccountGroup.Location = new System.Drawing.Point(132, 71);
            this.textBoxAccountGroup.Multiline = true;
            this.textBoxAccountGroup.Name = "textBoxAccountGroup";
            this.textBoxAccountGroup.Size = new System.Drawing.Size(589, 55);
            this.textBoxAccountGroup.TabIndex = 76;
            // 
            // rbAccountGroup
            // 
            this.rbAccountGroup.AutoSize = true;
            this.rbAccountGroup.Location = new System.Drawing.Point(6, 73);
            this.rbAccountGroup.Name = "rbAccountGroup";
            this.rbAccountGroup.Size = new System.Drawing.Size(120, 17);
            this.rbAccountGroup.TabIndex = 75;
            this.rbAccountGroup.TabStop = true;
            this.rbAccountGroup.Text = "по группе лицевых";
            this.rbAccountGroup.UseVisualStyleBackColor = true;
            this.rbAccountGroup.CheckedChanged += new System.EventHandler(this.rbAccountGroup_CheckedChanged);
            // 
            // rbAddressGroup
            // 
            this.rbAddressGroup.AutoSize = true;
            this.rbAddressGroup.Location = new System.Drawing.Point(6, 47);
            this.rbAddressGroup.Name = "rbAddressGroup";
            this.rbAddressGroup.Size = new System.Drawing.Size(105, 17);
            this.rbAddressGroup.TabIndex = 74;
            this.rbAddressGroup.TabStop = true;
            this.rbAddressGroup.Text = "Группа адресов";
            this.rbAddressGroup.UseVisualStyleBackColor = true;
            this.rbAddressGroup.CheckedChanged += new System.EventHandler(this.rbAddressGroup_CheckedChanged);
            // 
            // addressGroupPanel1
            // 
            this.addressGroupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressGroupPanel1.CurrentAddressTop = null;
            this.addressGroupPanel1.CurrentHeatRegion = null;
            this.addressGroupPanel1.Location = new System.Drawing.Point(114, 47);
            this.addressGroupPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.addressGroupPanel1.Name = "addressGroupPanel1";
            this.addressGroupPanel1.Size = new System.Drawing.Size(608, 23);
            this.addressGroupPanel1.TabIndex = 73;
            this.addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountPicker1.IsAccountIdVisible = true;
            this.accountPicker1.IsAddressPanelInSecondLine = false;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = false;
            this.accountPicker1.IsGkhNumberVisible = false;
            this.accountPicker1.IsImportedNumberVisible = false;
            this.accountPicker1.Location = new System.Drawing.Point(114, 20);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(609, 23);
            this.accountPicker1.TabIndex = 30;
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(6, 20);
            this.rbAddress.Name = "rbAddress";
            this.rbAddress.Size = new System.Drawing.Size(96, 17);
            this.rbAddress.TabIndex = 13;
            this.rbAddress.TabStop = true;
            this.rbAddress.Text = "по адресу (лс)";
            this.rbAddress.UseVisualStyleBackColor = true;
            this.rbAddress.CheckedChanged += new System.EventHandler(this.rbAddress_CheckedChanged);
            // 
            // dtReportMonth
            // 
            this.dtReportMonth.CustomFormat = "MMMM yyyy";
            this.dtReportMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtReportMonth.Location = new System.Drawing.Point(7, 16);
            this.dtReportMonth.Name = "dtReportMonth";
            this.dtReportMonth.ShowUpDown = true;
            this.dtReportMonth.Size = new System.Drawing.Size(117, 20);
            this.dtReportMonth.TabIndex = 11;
            this.dtReportMonth.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(100, 22);
            this.labelTitle.TabIndex = 55;
            this.labelTitle.Text = "Квитанции";
            // 
            // tabControlReport
            // 
            this.tabControlReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlReport.Controls.Add(this.tabPageBill);
            this.tabControlReport.Controls.Add(this.tabPageBillProtocol);
            this.tabControlReport.Controls.Add(this.tabPageBillQR);
            this.tabControlReport.Controls.Add(this.tabPageBillProtocolQR);
            this.tabControlReport.Location = new System.Drawing.Point(4, 241);
            this.tabControlReport.Name = "tabControlReport";
            this.tabControlReport.SelectedIndex = 0;
            this.tabControlReport.Size = new System.Drawing.Size(1098, 288);
            this.tabControlReport.TabIndex = 56;
            // 
            // tabPageBill
            // 
            this.tabPageBill.Controls.Add(this.progressBar1);
            this.tabPageBill.Controls.Add(this.reportViewer);
            this.tabPageBill.Location = new System.Drawing.Point(4, 22);
            this.tabPageBill.Name = "tabPageBill";
            this.tabPageBill.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBill.Size = new System.Drawing.Size(1090, 262);
            this.tabPageBill.TabIndex = 0;
            this.tabPageBill.Text = "Квитанции";
            this.tabPageBill.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.ForeColor = System.Drawing.Color.Black;
            this.progressBar1.Location = new System.Drawing.Point(3, 31);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(1084, 14);
            this.progressBar1.TabIndex = 10;
            this.progressBar1.UseWaitCursor = true;
            this.progressBar1.Visible = false;
            // 
            // tabPageBillProtocol
            // 
            this.tabPageBillProtocol.Controls.Add(this.reportViewerProtocol);
            this.tabPageBillProtocol.Location = new System.Drawing.Point(4, 22);
            this.tabPageBillProtocol.Name = "tabPageBillProtocol";
            this.tabPageBillProtocol.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBillProtocol.Size = new System.Drawing.Size(1090, 262);
            this.tabPageBillProtocol.TabIndex = 1;
            this.tabPageBillProtocol.Text = "Протокол печати";
            this.tabPageBillProtocol.UseVisualStyleBackColor = true;
            // 
            // reportViewerProtocol
            // 
            this.reportViewerProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewerProtocol.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Bill201105.rdlc";
            this.reportViewerProtocol.Location = new System.Drawing.Point(3, 3);
            this.reportViewerProtocol.Name = "reportViewerProtocol";
            this.reportViewerProtocol.Size = new System.Drawing.Size(1084, 256);
            this.reportViewerProtocol.TabIndex = 10;
            this.reportViewerProtocol.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            // 
            // tabPageBillQR
            // 
            this.tabPageBillQR.Controls.Add(this.previewControl1);
            this.tabPageBillQR.Location = new System.Drawing.Point(4, 22);
            this.tabPageBillQR.Name = "tabPageBillQR";
            this.tabPageBillQR.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBillQR.Size = new System.Drawing.Size(1090, 262);
            this.tabPageBillQR.TabIndex = 2;
            this.tabPageBillQR.Text = "Квитанции с QR-кодом";
            this.tabPageBillQR.UseVisualStyleBackColor = true;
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
            this.previewControl1.Location = new System.Drawing.Point(3, 3);
            this.previewControl1.Name = "previewControl1";
            this.previewControl1.PageOffset = new System.Drawing.Point(10, 10);
            this.previewControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.previewControl1.Size = new System.Drawing.Size(965, 253);
            this.previewControl1.TabIndex = 0;
            // 
            // tabPageBillProtocolQR
            // 
            this.tabPageBillProtocolQR.Controls.Add(this.previewControl_protocol);
            this.tabPageBillProtocolQR.Location = new System.Drawing.Point(4, 22);
            this.tabPageBillProtocolQR.Name = "tabPageBillProtocolQR";
            this.tabPageBillProtocolQR.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBillProtocolQR.Size = new System.Drawing.Size(1090, 262);
            this.tabPageBillProtocolQR.TabIndex = 3;
            this.tabPageBillProtocolQR.Text = "Протокол печати квитанций с QR-кодом";
            this.tabPageBillProtocolQR.UseVisualStyleBackColor = true;
            // 
            // previewControl_protocol
            // 
            this.previewControl_protocol.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.previewControl_protocol.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.previewControl_protocol.Buttons = ((FastReport.PreviewButtons)((((((FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save) 
            | FastReport.PreviewButtons.Find) 
            | FastReport.PreviewButtons.Zoom) 
            | FastReport.PreviewButtons.PageSetup) 
            | FastReport.PreviewButtons.Navigator)));
            this.previewControl_protocol.Clouds = FastReport.PreviewClouds.None;
            this.previewControl_protocol.Font = new System.Drawing.Font("Tahoma", 8F);
            this.previewControl_protocol.Location = new System.Drawing.Point(3, 3);
            this.previewControl_protocol.Name = "previewControl_protocol";
            this.previewControl_protocol.PageOffset = new System.Drawing.Point(10, 10);
            this.previewControl_protocol.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.previewControl_protocol.Size = new System.Drawing.Size(801, 272);
            this.previewControl_protocol.TabIndex = 0;
            // 
            // btnProtocol
            // 
            this.btnProtocol.Location = new System.Drawing.Point(703, 218);
            this.btnProtocol.Name = "btnProtocol";
            this.btnProtocol.Size = new System.Drawing.Size(181, 23);
            this.btnProtocol.TabIndex = 58;
            this.btnProtocol.Text = "Сформировать протокол печати";
            this.btnProtocol.UseVisualStyleBackColor = true;
            this.btnProtocol.Click += new System.EventHandler(this.btnProtocol_Click);
            // 
            // cbNullBillInclude
            // 
            this.cbNullBillInclude.AutoSize = true;
            this.cbNullBillInclude.Location = new System.Drawing.Point(7, 115);
            this.cbNullBillInclude.Name = "cbNullBillInclude";
            this.cbNullBillInclude.Size = new System.Drawing.Size(177, 17);
            this.cbNullBillInclude.TabIndex = 62;
            this.cbNullBillInclude.Text = "Включить нулевые квитанции";
            this.cbNullBillInclude.UseVisualStyleBackColor = true;
            // 
            // cbExclusionAddressUse
            // 
            this.cbExclusionAddressUse.AutoSize = true;
            this.cbExclusionAddressUse.Location = new System.Drawing.Point(7, 131);
            this.cbExclusionAddressUse.Name = "cbExclusionAddressUse";
            this.cbExclusionAddressUse.Size = new System.Drawing.Size(292, 17);
            this.cbExclusionAddressUse.TabIndex = 63;
            this.cbExclusionAddressUse.Text = "Не печатать квитанци по исключенным адресам УК";
            this.cbExclusionAddressUse.UseVisualStyleBackColor = true;
            // 
            // btnGeneratePdf
            // 
            this.btnGeneratePdf.Location = new System.Drawing.Point(113, 214);
            this.btnGeneratePdf.Name = "btnGeneratePdf";
            this.btnGeneratePdf.Size = new System.Drawing.Size(160, 23);
            this.btnGeneratePdf.TabIndex = 65;
            this.btnGeneratePdf.Text = "Сформировать PDF частями";
            this.btnGeneratePdf.UseVisualStyleBackColor = true;
            this.btnGeneratePdf.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // gbFilterAdvance
            // 
            this.gbFilterAdvance.Controls.Add(this.btnHelpTitleSendWay);
            this.gbFilterAdvance.Controls.Add(this.labelSendWay);
            this.gbFilterAdvance.Controls.Add(this.cbSendWay);
            this.gbFilterAdvance.Controls.Add(this.bntHelpTitle5a);
            this.gbFilterAdvance.Controls.Add(this.labelBillFormat);
            this.gbFilterAdvance.Controls.Add(this.cbBillFormat);
            this.gbFilterAdvance.Controls.Add(this.cbCalculatePenalty);
            this.gbFilterAdvance.Controls.Add(this.cbFioVisible);
            this.gbFilterAdvance.Controls.Add(this.labelAccountStatus);
            this.gbFilterAdvance.Controls.Add(this.cbIncludeQrCode);
            this.gbFilterAdvance.Controls.Add(this.cbAccountStatus);
            this.gbFilterAdvance.Controls.Add(this.cbGroupHotWaterYesNo);
            this.gbFilterAdvance.Controls.Add(this.cbExclusionAccountWithoutChange);
            this.gbFilterAdvance.Controls.Add(this.cbNullBillInclude);
            this.gbFilterAdvance.Controls.Add(this.cbExclusionAddressUse);
            this.gbFilterAdvance.Controls.Add(this.dtReportMonth);
            this.gbFilterAdvance.Location = new System.Drawing.Point(11, 25);
            this.gbFilterAdvance.Name = "gbFilterAdvance";
            this.gbFilterAdvance.Size = new System.Drawing.Size(361, 184);
            this.gbFilterAdvance.TabIndex = 66;
            this.gbFilterAdvance.TabStop = false;
            this.gbFilterAdvance.Text = "Фильтры";
            // 
            // btnHelpTitleSendWay
            // 
            this.btnHelpTitleSendWay.Location = new System.Drawing.Point(332, 87);
            this.btnHelpTitleSendWay.Name = "btnHelpTitleSendWay";
            this.btnHelpTitleSendWay.Size = new System.Drawing.Size(23, 23);
            this.btnHelpTitleSendWay.TabIndex = 77;
            this.btnHelpTitleSendWay.Text = "?";
            this.btnHelpTitleSendWay.UseVisualStyleBackColor = true;
            this.btnHelpTitleSendWay.Click += new System.EventHandler(this.btnHelpTitleSendWay_Click);
            // 
            // labelSendWay
            // 
            this.labelSendWay.AutoSize = true;
            this.labelSendWay.Location = new System.Drawing.Point(27, 91);
            this.labelSendWay.Name = "labelSendWay";
            this.labelSendWay.Size = new System.Drawing.Size(97, 13);
            this.labelSendWay.TabIndex = 77;
            this.labelSendWay.Text = "Способ передачи:";
            // 
            // cbSendWay
            // 
            this.cbSendWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSendWay.FormattingEnabled = true;
            this.cbSendWay.Location = new System.Drawing.Point(130, 88);
            this.cbSendWay.Name = "cbSendWay";
            this.cbSendWay.Size = new System.Drawing.Size(199, 21);
            this.cbSendWay.TabIndex = 77;
            // 
            // bntHelpTitle5a
            // 
            this.bntHelpTitle5a.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bntHelpTitle5a.Location = new System.Drawing.Point(332, 63);
            this.bntHelpTitle5a.Name = "bntHelpTitle5a";
            this.bntHelpTitle5a.Size = new System.Drawing.Size(23, 23);
            this.bntHelpTitle5a.TabIndex = 77;
            this.bntHelpTitle5a.Text = "?";
            this.bntHelpTitle5a.UseVisualStyleBackColor = true;
            this.bntHelpTitle5a.Click += new System.EventHandler(this.bntHelpTitle5a_Click);
            // 
            // labelBillFormat
            // 
            this.labelBillFormat.AutoSize = true;
            this.labelBillFormat.Location = new System.Drawing.Point(25, 67);
            this.labelBillFormat.Name = "labelBillFormat";
            this.labelBillFormat.Size = new System.Drawing.Size(99, 13);
            this.labelBillFormat.TabIndex = 79;
            this.labelBillFormat.Text = "Формат шаблона:";
            // 
            // cbBillFormat
            // 
            this.cbBillFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBillFormat.FormattingEnabled = true;
            this.cbBillFormat.Location = new System.Drawing.Point(130, 64);
            this.cbBillFormat.Name = "cbBillFormat";
            this.cbBillFormat.Size = new System.Drawing.Size(199, 21);
            this.cbBillFormat.TabIndex = 78;
            // 
            // cbCalculatePenalty
            // 
            this.cbCalculatePenalty.AutoSize = true;
            this.cbCalculatePenalty.Enabled = false;
            this.cbCalculatePenalty.Location = new System.Drawing.Point(158, 163);
            this.cbCalculatePenalty.Name = "cbCalculatePenalty";
            this.cbCalculatePenalty.Size = new System.Drawing.Size(187, 17);
            this.cbCalculatePenalty.TabIndex = 78;
            this.cbCalculatePenalty.Text = "Начислять пени автоматически";
            this.cbCalculatePenalty.UseVisualStyleBackColor = true;
            this.cbCalculatePenalty.CheckedChanged += new System.EventHandler(this.cbCalculatePenalty_CheckedChanged);
            // 
            // cbFioVisible
            // 
            this.cbFioVisible.AutoSize = true;
            this.cbFioVisible.Checked = true;
            this.cbFioVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFioVisible.Location = new System.Drawing.Point(7, 163);
            this.cbFioVisible.Name = "cbFioVisible";
            this.cbFioVisible.Size = new System.Drawing.Size(118, 17);
            this.cbFioVisible.TabIndex = 77;
            this.cbFioVisible.Text = "Отображать ФИО";
            this.cbFioVisible.UseVisualStyleBackColor = true;
            // 
            // labelAccountStatus
            // 
            this.labelAccountStatus.AutoSize = true;
            this.labelAccountStatus.Location = new System.Drawing.Point(45, 44);
            this.labelAccountStatus.Name = "labelAccountStatus";
            this.labelAccountStatus.Size = new System.Drawing.Size(79, 13);
            this.labelAccountStatus.TabIndex = 76;
            this.labelAccountStatus.Text = "Состояние лс:";
            // 
            // cbIncludeQrCode
            // 
            this.cbIncludeQrCode.AutoSize = true;
            this.cbIncludeQrCode.Checked = true;
            this.cbIncludeQrCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncludeQrCode.Location = new System.Drawing.Point(287, 115);
            this.cbIncludeQrCode.Name = "cbIncludeQrCode";
            this.cbIncludeQrCode.Size = new System.Drawing.Size(63, 17);
            this.cbIncludeQrCode.TabIndex = 73;
            this.cbIncludeQrCode.Text = "QR код";
            this.cbIncludeQrCode.UseVisualStyleBackColor = true;
            // 
            // cbAccountStatus
            // 
            this.cbAccountStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccountStatus.FormattingEnabled = true;
            this.cbAccountStatus.Location = new System.Drawing.Point(130, 40);
            this.cbAccountStatus.Name = "cbAccountStatus";
            this.cbAccountStatus.Size = new System.Drawing.Size(223, 21);
            this.cbAccountStatus.TabIndex = 75;
            // 
            // cbGroupHotWaterYesNo
            // 
            this.cbGroupHotWaterYesNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupHotWaterYesNo.FormattingEnabled = true;
            this.cbGroupHotWaterYesNo.Location = new System.Drawing.Point(130, 16);
            this.cbGroupHotWaterYesNo.Name = "cbGroupHotWaterYesNo";
            this.cbGroupHotWaterYesNo.Size = new System.Drawing.Size(223, 21);
            this.cbGroupHotWaterYesNo.TabIndex = 71;
            // 
            // cbExclusionAccountWithoutChange
            // 
            this.cbExclusionAccountWithoutChange.AutoSize = true;
            this.cbExclusionAccountWithoutChange.Location = new System.Drawing.Point(7, 147);
            this.cbExclusionAccountWithoutChange.Name = "cbExclusionAccountWithoutChange";
            this.cbExclusionAccountWithoutChange.Size = new System.Drawing.Size(343, 17);
            this.cbExclusionAccountWithoutChange.TabIndex = 65;
            this.cbExclusionAccountWithoutChange.Text = "Исключить минусовые квитанции без начисления и движения";
            this.cbExclusionAccountWithoutChange.UseVisualStyleBackColor = true;
            // 
            // comboBoxBillDebitType
            // 
            this.comboBoxBillDebitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBillDebitType.FormattingEnabled = true;
            this.comboBoxBillDebitType.Items.AddRange(new object[] {
            "Долговые квитанции",
            "Обычные квитанции"});
            this.comboBoxBillDebitType.Location = new System.Drawing.Point(7, 19);
            this.comboBoxBillDebitType.Name = "comboBoxBillDebitType";
            this.comboBoxBillDebitType.Size = new System.Drawing.Size(238, 21);
            this.comboBoxBillDebitType.TabIndex = 67;
            // 
            // numericUpDownDebitMonth
            // 
            this.numericUpDownDebitMonth.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numericUpDownDebitMonth.ForeColor = System.Drawing.Color.Black;
            this.numericUpDownDebitMonth.Location = new System.Drawing.Point(601, 18);
            this.numericUpDownDebitMonth.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownDebitMonth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDebitMonth.Name = "numericUpDownDebitMonth";
            this.numericUpDownDebitMonth.Size = new System.Drawing.Size(92, 20);
            this.numericUpDownDebitMonth.TabIndex = 68;
            this.numericUpDownDebitMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDebitMonth.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDownAmount
            // 
            this.numericUpDownAmount.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numericUpDownAmount.ForeColor = System.Drawing.Color.Black;
            this.numericUpDownAmount.Location = new System.Drawing.Point(354, 19);
            this.numericUpDownAmount.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownAmount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAmount.Name = "numericUpDownAmount";
            this.numericUpDownAmount.Size = new System.Drawing.Size(92, 20);
            this.numericUpDownAmount.TabIndex = 69;
            this.numericUpDownAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownAmount.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            // 
            // groupBoxBillDebitType
            // 
            this.groupBoxBillDebitType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBillDebitType.Controls.Add(this.checkBoxPrintDebitBill);
            this.groupBoxBillDebitType.Controls.Add(this.label1);
            this.groupBoxBillDebitType.Controls.Add(this.comboBoxBillDebitType);
            this.groupBoxBillDebitType.Controls.Add(this.labelMinAmount);
            this.groupBoxBillDebitType.Controls.Add(this.numericUpDownAmount);
            this.groupBoxBillDebitType.Controls.Add(this.numericUpDownDebitMonth);
            this.groupBoxBillDebitType.Location = new System.Drawing.Point(376, 163);
            this.groupBoxBillDebitType.Name = "groupBoxBillDebitType";
            this.groupBoxBillDebitType.Size = new System.Drawing.Size(720, 46);
            this.groupBoxBillDebitType.TabIndex = 70;
            this.groupBoxBillDebitType.TabStop = false;
            this.groupBoxBillDebitType.Text = "Печать долговых квитанций";
            // 
            // checkBoxPrintDebitBill
            // 
            this.checkBoxPrintDebitBill.AutoSize = true;
            this.checkBoxPrintDebitBill.Location = new System.Drawing.Point(157, 1);
            this.checkBoxPrintDebitBill.Name = "checkBoxPrintDebitBill";
            this.checkBoxPrintDebitBill.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPrintDebitBill.TabIndex = 71;
            this.checkBoxPrintDebitBill.UseVisualStyleBackColor = true;
            this.checkBoxPrintDebitBill.CheckedChanged += new System.EventHandler(this.checkBoxPrintDebitBill_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(464, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 13);
            this.label1.TabIndex = 72;
            this.label1.Text = "Кол-во месяцев долга от";
            // 
            // labelMinAmount
            // 
            this.labelMinAmount.AutoSize = true;
            this.labelMinAmount.Location = new System.Drawing.Point(261, 22);
            this.labelMinAmount.Name = "labelMinAmount";
            this.labelMinAmount.Size = new System.Drawing.Size(87, 13);
            this.labelMinAmount.TabIndex = 71;
            this.labelMinAmount.Text = "Сумма долга от";
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(1008, 0);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(91, 23);
            this.btHide.TabIndex = 71;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // environmentSettings1
            // 
            designerSettings1.ApplicationConnection = null;
            designerSettings1.DefaultFont = new System.Drawing.Font("Arial", 10F);
            designerSettings1.Icon = null;
            designerSettings1.Restrictions = designerRestrictions1;
            designerSettings1.Text = "";
            this.environmentSettings1.DesignerSettings = designerSettings1;
            emailSettings1.Address = "";
            emailSettings1.Host = "";
            emailSettings1.MessageTemplate = "";
            emailSettings1.Name = "";
            emailSettings1.Password = "";
            emailSettings1.UserName = "";
            this.environmentSettings1.EmailSettings = emailSettings1;
            previewSettings1.Icon = ((System.Drawing.Icon)(resources.GetObject("previewSettings1.Icon")));
            previewSettings1.Text = "";
            this.environmentSettings1.PreviewSettings = previewSettings1;
            reportSettings1.ImageLocationRoot = null;
            reportSettings1.ShowPerformance = true;
            this.environmentSettings1.ReportSettings = reportSettings1;
            this.environmentSettings1.UIStyle = FastReport.Utils.UIStyle.Office2013;
            // 
            // btnGoToAccountEdit
            // 
            this.btnGoToAccountEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGoToAccountEdit.Location = new System.Drawing.Point(869, 0);
            this.btnGoToAccountEdit.Name = "btnGoToAccountEdit";
            this.btnGoToAccountEdit.Size = new System.Drawing.Size(133, 23);
            this.btnGoToAccountEdit.TabIndex = 72;
            this.btnGoToAccountEdit.Text = "К форме редактора ЛС";
            this.btnGoToAccountEdit.UseVisualStyleBackColor = true;
            this.btnGoToAccountEdit.Click += new System.EventHandler(this.btnGoToAccountEdit_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(279, 218);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(131, 13);
            this.label2.TabIndex = 74;
            this.label2.Text = "Кол-во лицевых в файле";
            // 
            // numAccountsInFile
            // 
            this.numAccountsInFile.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.numAccountsInFile.ForeColor = System.Drawing.Color.Black;
            this.numAccountsInFile.Location = new System.Drawing.Point(412, 215);
            this.numAccountsInFile.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numAccountsInFile.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAccountsInFile.Name = "numAccountsInFile";
            this.numAccountsInFile.Size = new System.Drawing.Size(58, 20);
            this.numAccountsInFile.TabIndex = 73;
            this.numAccountsInFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAccountsInFile.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // btCalculatePenalty
            // 
            this.btCalculatePenalty.Enabled = false;
            this.btCalculatePenalty.Location = new System.Drawing.Point(1003, 218);
            this.btCalculatePenalty.Name = "btCalculatePenalty";
            this.btCalculatePenalty.Size = new System.Drawing.Size(96, 23);
            this.btCalculatePenalty.TabIndex = 75;
            this.btCalculatePenalty.Text = "Начислить пени";
            this.btCalculatePenalty.UseVisualStyleBackColor = true;
            this.btCalculatePenalty.Click += new System.EventHandler(this.btCalculatePenalty_Click);
            // 
            // BillView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btCalculatePenalty);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numAccountsInFile);
            this.Controls.Add(this.btnGoToAccountEdit);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.groupBoxBillDebitType);
            this.Controls.Add(this.gbFilterAdvance);
            this.Controls.Add(this.btnGeneratePdf);
            this.Controls.Add(this.btnProtocol);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.tabControlReport);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBoxAccNum);
            this.Name = "BillView";
            this.Size = new System.Drawing.Size(1106, 532);
            this.groupBoxAccNum.ResumeLayout(false);
            this.groupBoxAccNum.PerformLayout();
            this.tabControlReport.ResumeLayout(false);
            this.tabPageBill.ResumeLayout(false);
            this.tabPageBillProtocol.ResumeLayout(false);
            this.tabPageBillQR.ResumeLayout(false);
            this.tabPageBillProtocolQR.ResumeLayout(false);
            this.gbFilterAdvance.ResumeLayout(false);
            this.gbFilterAdvance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDebitMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAmount)).EndInit();
            this.groupBoxBillDebitType.ResumeLayout(false);
            this.groupBoxBillDebitType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAccountsInFile)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        #region Свойства.

        [CreateNew]
        public BillViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion
        #region Элементы формы.

        private System.ComponentModel.IContainer components;
        private Button btnGenerate;
        private BillViewPresenter _presenter;
        private ReportViewer reportViewer;
        private GroupBox groupBoxAccNum;
        private RadioButton rbAddress;
        private DateTimePicker dtReportMonth;
        private ToolTip toolTip;
        private FolderBrowserDialog folderBrowserDialog;
        private Label labelTitle;
        private TabControl tabControlReport;
        private TabPage tabPageBill;
        private TabPage tabPageBillProtocol;
        private ReportViewer reportViewerProtocol;
        private Button btnProtocol;
        private CheckBox cbNullBillInclude;
        private CheckBox cbExclusionAddressUse;
        private AccountPicker accountPicker1;
        private Button btnGeneratePdf;
        private ProgressBar progressBar1;
        private GroupBox gbFilterAdvance;
        private CheckBox cbExclusionAccountWithoutChange;
        private ComboBox comboBoxBillDebitType;
        private NumericEdit numericUpDownDebitMonth;
        private NumericEdit numericUpDownAmount;
        private GroupBox groupBoxBillDebitType;
        private CheckBox checkBoxPrintDebitBill;
        private Label label1;
        private Label labelMinAmount;
        private AddressGroupPanel addressGroupPanel1;
        private RadioButton rbAddressGroup;
        private ComboBox cbGroupHotWaterYesNo;
        private CheckBox cbIncludeQrCode;
        private Button btHide;
        private TabPage tabPageBillQR;
        private FastReport.Preview.PreviewControl previewControl1;
        private FastReport.EnvironmentSettings environmentSettings1;
        private TabPage tabPageBillProtocolQR;
        private FastReport.Preview.PreviewControl previewControl_protocol;
        private Button btnGoToAccountEdit;
        private Label labelAccountStatus;
        private ComboBox cbAccountStatus;
        private TextBox textBoxAccountGroup;
        private RadioButton rbAccountGroup;
        private CheckBox cbFioVisible;
        private Label label2;
        private NumericEdit numAccountsInFile;
        private CheckBox cbCalculatePenalty;
        private Button btCalculatePenalty;
        private Button bntHelpTitle5a;
        private Label labelBillFormat;
        private ComboBox cbBillFormat;
        private ComboBox cbSendWay;
        private Label labelSendWay;
        private Button btnHelpTitleSendWay;

        #endregion
    }
}
