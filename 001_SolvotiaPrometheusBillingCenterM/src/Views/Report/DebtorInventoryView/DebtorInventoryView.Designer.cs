namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorInventoryView
{
    public partial class DebtorInventoryView
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.rvAct6 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.dtDataEnd = new System.Windows.Forms.DateTimePicker();
            this.dtDataStart = new System.Windows.Forms.DateTimePicker();
            this.labelTitle = new System.Windows.Forms.Label();
            this.groupBoxFilters = new System.Windows.Forms.GroupBox();
            this.btnRender = new System.Windows.Forms.Button();
            this.dtMonthFilter = new System.Windows.Forms.DateTimePicker();
            this.labelMonthFilter = new System.Windows.Forms.Label();
            this.btnFilter = new System.Windows.Forms.Button();
            this.cbDocument = new System.Windows.Forms.ComboBox();
            this.lblDocument = new System.Windows.Forms.Label();
            this.btnNewAccount = new System.Windows.Forms.Button();
            this.btnDeleteAccount = new System.Windows.Forms.Button();
            this.btnSaveAccount = new System.Windows.Forms.Button();
            this.labelPeriodEnd = new System.Windows.Forms.Label();
            this.lvAccountDebtorInventorys = new System.Windows.Forms.ListView();
            this.chFullNUmber = new System.Windows.Forms.ColumnHeader();
            this.chPariodStart = new System.Windows.Forms.ColumnHeader();
            this.chPeriodEnd = new System.Windows.Forms.ColumnHeader();
            this.chAddress = new System.Windows.Forms.ColumnHeader();
            this.labelReportMonth = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpAccountList = new System.Windows.Forms.TabPage();
            this.lblAccCnt = new System.Windows.Forms.Label();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.tpAct1 = new System.Windows.Forms.TabPage();
            this.btnHelpAct = new System.Windows.Forms.Button();
            this.tpActTimeLimitation = new System.Windows.Forms.TabPage();
            this.rvActTimeLimitation = new Microsoft.Reporting.WinForms.ReportViewer();
            this.tpInformation = new System.Windows.Forms.TabPage();
            this.rvInformation = new Microsoft.Reporting.WinForms.ReportViewer();
            this.tpPrintForm4Report = new System.Windows.Forms.TabPage();
            this.frPrintForm4Report = new FastReport.Preview.PreviewControl();
            this.btnOpenUserManual = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtDate4Report = new System.Windows.Forms.DateTimePicker();
            this.labelDate1 = new System.Windows.Forms.Label();
            this.cbHeatRegion = new System.Windows.Forms.ComboBox();
            this.labelHeatRegion = new System.Windows.Forms.Label();
            this.btnRenderByReport = new System.Windows.Forms.Button();
            this.cbReports = new System.Windows.Forms.ComboBox();
            this.labelReports = new System.Windows.Forms.Label();
            this.groupBoxFilters.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpAccountList.SuspendLayout();
            this.tpAct1.SuspendLayout();
            this.tpActTimeLimitation.SuspendLayout();
            this.tpInformation.SuspendLayout();
            this.tpPrintForm4Report.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rvAct6
            // 
            this.rvAct6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rvAct6.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Bill201105.rdlc";
            this.rvAct6.Location = new System.Drawing.Point(6, 28);
            this.rvAct6.Name = "rvAct6";
            this.rvAct6.Size = new System.Drawing.Size(964, 284);
            this.rvAct6.TabIndex = 30;
            this.rvAct6.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // dtDataEnd
            // 
            this.dtDataEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtDataEnd.CustomFormat = "MMMM yyyy";
            this.dtDataEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDataEnd.Location = new System.Drawing.Point(205, 247);
            this.dtDataEnd.MaxDate = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
            this.dtDataEnd.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtDataEnd.Name = "dtDataEnd";
            this.dtDataEnd.ShowUpDown = true;
            this.dtDataEnd.Size = new System.Drawing.Size(100, 20);
            this.dtDataEnd.TabIndex = 36;
            this.dtDataEnd.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // dtDataStart
            // 
            this.dtDataStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtDataStart.CustomFormat = "MMMM yyyy";
            this.dtDataStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDataStart.Location = new System.Drawing.Point(74, 247);
            this.dtDataStart.MaxDate = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
            this.dtDataStart.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtDataStart.Name = "dtDataStart";
            this.dtDataStart.ShowUpDown = true;
            this.dtDataStart.Size = new System.Drawing.Size(100, 20);
            this.dtDataStart.TabIndex = 35;
            this.dtDataStart.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(521, 22);
            this.labelTitle.TabIndex = 40;
            this.labelTitle.Text = "Инвентаризация расчетов по дебиторской задолженности";
            // 
            // groupBoxFilters
            // 
            this.groupBoxFilters.Controls.Add(this.btnRender);
            this.groupBoxFilters.Controls.Add(this.dtMonthFilter);
            this.groupBoxFilters.Controls.Add(this.labelMonthFilter);
            this.groupBoxFilters.Controls.Add(this.btnFilter);
            this.groupBoxFilters.Controls.Add(this.cbDocument);
            this.groupBoxFilters.Controls.Add(this.lblDocument);
            this.groupBoxFilters.Location = new System.Drawing.Point(9, 29);
            this.groupBoxFilters.Name = "groupBoxFilters";
            this.groupBoxFilters.Size = new System.Drawing.Size(463, 100);
            this.groupBoxFilters.TabIndex = 74;
            this.groupBoxFilters.TabStop = false;
            this.groupBoxFilters.Text = "Фильтры (по документам инвентаризации) ";
            // 
            // btnRender
            // 
            this.btnRender.Location = new System.Drawing.Point(10, 73);
            this.btnRender.Name = "btnRender";
            this.btnRender.Size = new System.Drawing.Size(92, 23);
            this.btnRender.TabIndex = 57;
            this.btnRender.Text = "Сформировать";
            this.btnRender.UseVisualStyleBackColor = true;
            this.btnRender.Click += new System.EventHandler(this.btnRender_Click);
            // 
            // dtMonthFilter
            // 
            this.dtMonthFilter.CustomFormat = "MMMM yyyy";
            this.dtMonthFilter.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMonthFilter.Location = new System.Drawing.Point(78, 20);
            this.dtMonthFilter.Name = "dtMonthFilter";
            this.dtMonthFilter.ShowUpDown = true;
            this.dtMonthFilter.Size = new System.Drawing.Size(100, 20);
            this.dtMonthFilter.TabIndex = 56;
            this.dtMonthFilter.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            this.dtMonthFilter.ValueChanged += new System.EventHandler(this.dtMonthFilter_ValueChanged);
            // 
            // labelMonthFilter
            // 
            this.labelMonthFilter.AutoSize = true;
            this.labelMonthFilter.Location = new System.Drawing.Point(14, 23);
            this.labelMonthFilter.Name = "labelMonthFilter";
            this.labelMonthFilter.Size = new System.Drawing.Size(43, 13);
            this.labelMonthFilter.TabIndex = 55;
            this.labelMonthFilter.Tag = "";
            this.labelMonthFilter.Text = "Месяц:";
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(183, 18);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(92, 23);
            this.btnFilter.TabIndex = 54;
            this.btnFilter.Text = "Найти";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // cbDocument
            // 
            this.cbDocument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDocument.FormattingEnabled = true;
            this.cbDocument.Location = new System.Drawing.Point(76, 46);
            this.cbDocument.Name = "cbDocument";
            this.cbDocument.Size = new System.Drawing.Size(381, 21);
            this.cbDocument.TabIndex = 52;
            this.cbDocument.SelectedIndexChanged += new System.EventHandler(this.cbDocument_SelectedIndexChanged);
            // 
            // lblDocument
            // 
            this.lblDocument.AutoSize = true;
            this.lblDocument.Location = new System.Drawing.Point(12, 49);
            this.lblDocument.Name = "lblDocument";
            this.lblDocument.Size = new System.Drawing.Size(61, 13);
            this.lblDocument.TabIndex = 51;
            this.lblDocument.Text = "Документ:";
            // 
            // btnNewAccount
            // 
            this.btnNewAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNewAccount.Location = new System.Drawing.Point(13, 283);
            this.btnNewAccount.Name = "btnNewAccount";
            this.btnNewAccount.Size = new System.Drawing.Size(85, 23);
            this.btnNewAccount.TabIndex = 61;
            this.btnNewAccount.Text = "Новый";
            this.btnNewAccount.UseVisualStyleBackColor = true;
            this.btnNewAccount.Click += new System.EventHandler(this.btnNewAccount_Click);
            // 
            // btnDeleteAccount
            // 
            this.btnDeleteAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteAccount.Location = new System.Drawing.Point(228, 283);
            this.btnDeleteAccount.Name = "btnDeleteAccount";
            this.btnDeleteAccount.Size = new System.Drawing.Size(85, 23);
            this.btnDeleteAccount.TabIndex = 59;
            this.btnDeleteAccount.Text = "Удалить";
            this.btnDeleteAccount.UseVisualStyleBackColor = true;
            this.btnDeleteAccount.Click += new System.EventHandler(this.btnDeleteAccount_Click);
            // 
            // btnSaveAccount
            // 
            this.btnSaveAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveAccount.Location = new System.Drawing.Point(323, 283);
            this.btnSaveAccount.Name = "btnSaveAccount";
            this.btnSaveAccount.Size = new System.Drawing.Size(85, 23);
            this.btnSaveAccount.TabIndex = 60;
            this.btnSaveAccount.Text = "Сохранить";
            this.btnSaveAccount.UseVisualStyleBackColor = true;
            this.btnSaveAccount.Click += new System.EventHandler(this.btnSaveAccount_Click);
            // 
            // labelPeriodEnd
            // 
            this.labelPeriodEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelPeriodEnd.AutoSize = true;
            this.labelPeriodEnd.Location = new System.Drawing.Point(178, 251);
            this.labelPeriodEnd.Name = "labelPeriodEnd";
            this.labelPeriodEnd.Size = new System.Drawing.Size(22, 13);
            this.labelPeriodEnd.TabIndex = 58;
            this.labelPeriodEnd.Text = " по";
            // 
            // lvAccountDebtorInventorys
            // 
            this.lvAccountDebtorInventorys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvAccountDebtorInventorys.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chFullNUmber,
            this.chPariodStart,
            this.chPeriodEnd,
            this.chAddress});
            this.lvAccountDebtorInventorys.FullRowSelect = true;
            this.lvAccountDebtorInventorys.GridLines = true;
            this.lvAccountDebtorInventorys.HideSelection = false;
            this.lvAccountDebtorInventorys.Location = new System.Drawing.Point(6, 6);
            this.lvAccountDebtorInventorys.Name = "lvAccountDebtorInventorys";
            this.lvAccountDebtorInventorys.Size = new System.Drawing.Size(965, 192);
            this.lvAccountDebtorInventorys.TabIndex = 57;
            this.lvAccountDebtorInventorys.UseCompatibleStateImageBehavior = false;
            this.lvAccountDebtorInventorys.View = System.Windows.Forms.View.Details;
            this.lvAccountDebtorInventorys.SelectedIndexChanged += new System.EventHandler(this.lvAccountDebtorInventorys_SelectedIndexChanged);
            // 
            // chFullNUmber
            // 
            this.chFullNUmber.Text = "Лицевой счет";
            this.chFullNUmber.Width = 100;
            // 
            // chPariodStart
            // 
            this.chPariodStart.Text = "Период с";
            this.chPariodStart.Width = 80;
            // 
            // chPeriodEnd
            // 
            this.chPeriodEnd.Text = "до";
            this.chPeriodEnd.Width = 80;
            // 
            // chAddress
            // 
            this.chAddress.Text = "Адрес";
            this.chAddress.Width = 477;
            // 
            // labelReportMonth
            // 
            this.labelReportMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelReportMonth.AutoSize = true;
            this.labelReportMonth.Location = new System.Drawing.Point(15, 251);
            this.labelReportMonth.Name = "labelReportMonth";
            this.labelReportMonth.Size = new System.Drawing.Size(57, 13);
            this.labelReportMonth.TabIndex = 4;
            this.labelReportMonth.Text = "Период с:";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpAccountList);
            this.tabControl1.Controls.Add(this.tpAct1);
            this.tabControl1.Controls.Add(this.tpActTimeLimitation);
            this.tabControl1.Controls.Add(this.tpInformation);
            this.tabControl1.Controls.Add(this.tpPrintForm4Report);
            this.tabControl1.Location = new System.Drawing.Point(9, 145);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(985, 344);
            this.tabControl1.TabIndex = 62;
            // 
            // tpAccountList
            // 
            this.tpAccountList.Controls.Add(this.lblAccCnt);
            this.tpAccountList.Controls.Add(this.lvAccountDebtorInventorys);
            this.tpAccountList.Controls.Add(this.btnNewAccount);
            this.tpAccountList.Controls.Add(this.btnDeleteAccount);
            this.tpAccountList.Controls.Add(this.accountPicker1);
            this.tpAccountList.Controls.Add(this.btnSaveAccount);
            this.tpAccountList.Controls.Add(this.dtDataEnd);
            this.tpAccountList.Controls.Add(this.labelPeriodEnd);
            this.tpAccountList.Controls.Add(this.dtDataStart);
            this.tpAccountList.Controls.Add(this.labelReportMonth);
            this.tpAccountList.Location = new System.Drawing.Point(4, 22);
            this.tpAccountList.Name = "tpAccountList";
            this.tpAccountList.Padding = new System.Windows.Forms.Padding(3);
            this.tpAccountList.Size = new System.Drawing.Size(977, 318);
            this.tpAccountList.TabIndex = 0;
            this.tpAccountList.Text = "Список лицевых по выбранному документу";
            this.tpAccountList.UseVisualStyleBackColor = true;
            // 
            // lblAccCnt
            // 
            this.lblAccCnt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAccCnt.AutoSize = true;
            this.lblAccCnt.Location = new System.Drawing.Point(10, 201);
            this.lblAccCnt.Name = "lblAccCnt";
            this.lblAccCnt.Size = new System.Drawing.Size(131, 13);
            this.lblAccCnt.TabIndex = 62;
            this.lblAccCnt.Tag = "Количество записей {0}.";
            this.lblAccCnt.Text = "Количество записей {0}.";
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountPicker1.IsAccountIdVisible = true;
            this.accountPicker1.IsAddressPanelInSecondLine = false;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = false;
            this.accountPicker1.IsGkhNumberVisible = false;
            this.accountPicker1.IsImportedNumberVisible = false;
            this.accountPicker1.Location = new System.Drawing.Point(13, 218);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(958, 23);
            this.accountPicker1.TabIndex = 28;
            // 
            // tpAct1
            // 
            this.tpAct1.Controls.Add(this.btnHelpAct);
            this.tpAct1.Controls.Add(this.rvAct6);
            this.tpAct1.Location = new System.Drawing.Point(4, 22);
            this.tpAct1.Name = "tpAct1";
            this.tpAct1.Padding = new System.Windows.Forms.Padding(3);
            this.tpAct1.Size = new System.Drawing.Size(977, 318);
            this.tpAct1.TabIndex = 1;
            this.tpAct1.Text = "Акт инвентаризации (Приложение 6)";
            this.tpAct1.UseVisualStyleBackColor = true;
            // 
            // btnHelpAct
            // 
            this.btnHelpAct.Location = new System.Drawing.Point(227, 3);
            this.btnHelpAct.Name = "btnHelpAct";
            this.btnHelpAct.Size = new System.Drawing.Size(181, 23);
            this.btnHelpAct.TabIndex = 76;
            this.btnHelpAct.Text = "Пояснения к приложению";
            this.btnHelpAct.UseVisualStyleBackColor = true;
            this.btnHelpAct.Click += new System.EventHandler(this.btnHelpAct_Click);
            // 
            // tpActTimeLimitation
            // 
            this.tpActTimeLimitation.Controls.Add(this.rvActTimeLimitation);
            this.tpActTimeLimitation.Location = new System.Drawing.Point(4, 22);
            this.tpActTimeLimitation.Name = "tpActTimeLimitation";
            this.tpActTimeLimitation.Padding = new System.Windows.Forms.Padding(3);
            this.tpActTimeLimitation.Size = new System.Drawing.Size(977, 318);
            this.tpActTimeLimitation.TabIndex = 3;
            this.tpActTimeLimitation.Text = "Акт инвентаризации (Приложение 6) (за сроком давности)";
            this.tpActTimeLimitation.UseVisualStyleBackColor = true;
            // 
            // rvActTimeLimitation
            // 
            this.rvActTimeLimitation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rvActTimeLimitation.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Bill201105.rdlc";
            this.rvActTimeLimitation.Location = new System.Drawing.Point(6, 28);
            this.rvActTimeLimitation.Name = "rvActTimeLimitation";
            this.rvActTimeLimitation.Size = new System.Drawing.Size(964, 284);
            this.rvActTimeLimitation.TabIndex = 77;
            this.rvActTimeLimitation.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // tpInformation
            // 
            this.tpInformation.Controls.Add(this.rvInformation);
            this.tpInformation.Location = new System.Drawing.Point(4, 22);
            this.tpInformation.Name = "tpInformation";
            this.tpInformation.Size = new System.Drawing.Size(977, 318);
            this.tpInformation.TabIndex = 2;
            this.tpInformation.Text = "Справка (Приложение 2)";
            this.tpInformation.UseVisualStyleBackColor = true;
            // 
            // rvInformation
            // 
            this.rvInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rvInformation.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Bill201105.rdlc";
            this.rvInformation.Location = new System.Drawing.Point(6, 3);
            this.rvInformation.Name = "rvInformation";
            this.rvInformation.Size = new System.Drawing.Size(964, 312);
            this.rvInformation.TabIndex = 31;
            this.rvInformation.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            this.rvInformation.ZoomPercent = 150;
            // 
            // tpPrintForm4Report
            // 
            this.tpPrintForm4Report.Controls.Add(this.frPrintForm4Report);
            this.tpPrintForm4Report.Location = new System.Drawing.Point(4, 22);
            this.tpPrintForm4Report.Name = "tpPrintForm4Report";
            this.tpPrintForm4Report.Padding = new System.Windows.Forms.Padding(3);
            this.tpPrintForm4Report.Size = new System.Drawing.Size(977, 318);
            this.tpPrintForm4Report.TabIndex = 4;
            this.tpPrintForm4Report.Text = "Печатная форма реестра";
            this.tpPrintForm4Report.UseVisualStyleBackColor = true;
            // 
            // frPrintForm4Report
            // 
            this.frPrintForm4Report.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frPrintForm4Report.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.frPrintForm4Report.Buttons = ((FastReport.PreviewButtons)((((((FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save) 
            | FastReport.PreviewButtons.Zoom) 
            | FastReport.PreviewButtons.PageSetup) 
            | FastReport.PreviewButtons.Edit) 
            | FastReport.PreviewButtons.Navigator)));
            this.frPrintForm4Report.Font = new System.Drawing.Font("Tahoma", 8F);
            this.frPrintForm4Report.Location = new System.Drawing.Point(3, 6);
            this.frPrintForm4Report.Name = "frPrintForm4Report";
            this.frPrintForm4Report.PageOffset = new System.Drawing.Point(10, 10);
            this.frPrintForm4Report.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.frPrintForm4Report.Size = new System.Drawing.Size(971, 306);
            this.frPrintForm4Report.TabIndex = 2;
            this.frPrintForm4Report.TabStop = false;
            // 
            // btnOpenUserManual
            // 
            this.btnOpenUserManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenUserManual.Location = new System.Drawing.Point(803, 4);
            this.btnOpenUserManual.Name = "btnOpenUserManual";
            this.btnOpenUserManual.Size = new System.Drawing.Size(92, 23);
            this.btnOpenUserManual.TabIndex = 75;
            this.btnOpenUserManual.Text = "Инструкция";
            this.btnOpenUserManual.UseVisualStyleBackColor = true;
            this.btnOpenUserManual.Click += new System.EventHandler(this.btnOpenUserManual_Click);
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(898, 4);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(92, 23);
            this.btHide.TabIndex = 76;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dtDate4Report);
            this.groupBox1.Controls.Add(this.labelDate1);
            this.groupBox1.Controls.Add(this.cbHeatRegion);
            this.groupBox1.Controls.Add(this.labelHeatRegion);
            this.groupBox1.Controls.Add(this.btnRenderByReport);
            this.groupBox1.Controls.Add(this.cbReports);
            this.groupBox1.Controls.Add(this.labelReports);
            this.groupBox1.Location = new System.Drawing.Point(478, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(509, 100);
            this.groupBox1.TabIndex = 77;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Фильтры (по отчету о субсидиях)";
            // 
            // dtDate4Report
            // 
            this.dtDate4Report.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtDate4Report.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate4Report.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtDate4Report.Location = new System.Drawing.Point(391, 20);
            this.dtDate4Report.Name = "dtDate4Report";
            this.dtDate4Report.Size = new System.Drawing.Size(91, 20);
            this.dtDate4Report.TabIndex = 118;
            // 
            // labelDate1
            // 
            this.labelDate1.AutoSize = true;
            this.labelDate1.Location = new System.Drawing.Point(343, 24);
            this.labelDate1.Name = "labelDate1";
            this.labelDate1.Size = new System.Drawing.Size(33, 13);
            this.labelDate1.TabIndex = 119;
            this.labelDate1.Text = "Дата";
            this.labelDate1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbHeatRegion
            // 
            this.cbHeatRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatRegion.FormattingEnabled = true;
            this.cbHeatRegion.Location = new System.Drawing.Point(102, 19);
            this.cbHeatRegion.Name = "cbHeatRegion";
            this.cbHeatRegion.Size = new System.Drawing.Size(208, 21);
            this.cbHeatRegion.TabIndex = 117;
            // 
            // labelHeatRegion
            // 
            this.labelHeatRegion.AutoSize = true;
            this.labelHeatRegion.Location = new System.Drawing.Point(6, 21);
            this.labelHeatRegion.Name = "labelHeatRegion";
            this.labelHeatRegion.Size = new System.Drawing.Size(90, 13);
            this.labelHeatRegion.TabIndex = 116;
            this.labelHeatRegion.Text = "Тепловой Район";
            // 
            // btnRenderByReport
            // 
            this.btnRenderByReport.Location = new System.Drawing.Point(9, 73);
            this.btnRenderByReport.Name = "btnRenderByReport";
            this.btnRenderByReport.Size = new System.Drawing.Size(92, 23);
            this.btnRenderByReport.TabIndex = 57;
            this.btnRenderByReport.Text = "Сформировать";
            this.btnRenderByReport.UseVisualStyleBackColor = true;
            this.btnRenderByReport.Click += new System.EventHandler(this.btnRenderByReport_Click);
            // 
            // cbReports
            // 
            this.cbReports.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbReports.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReports.FormattingEnabled = true;
            this.cbReports.Location = new System.Drawing.Point(102, 46);
            this.cbReports.Name = "cbReports";
            this.cbReports.Size = new System.Drawing.Size(401, 21);
            this.cbReports.TabIndex = 52;
            this.cbReports.SelectedIndexChanged += new System.EventHandler(this.cbReports_SelectedIndexChanged);
            // 
            // labelReports
            // 
            this.labelReports.AutoSize = true;
            this.labelReports.Location = new System.Drawing.Point(11, 49);
            this.labelReports.Name = "labelReports";
            this.labelReports.Size = new System.Drawing.Size(39, 13);
            this.labelReports.TabIndex = 51;
            this.labelReports.Text = "Отчет:";
            // 
            // DebtorInventoryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.btnOpenUserManual);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBoxFilters);
            this.Name = "DebtorInventoryView";
            this.Size = new System.Drawing.Size(997, 504);
            this.groupBoxFilters.ResumeLayout(false);
            this.groupBoxFilters.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpAccountList.ResumeLayout(false);
            this.tpAccountList.PerformLayout();
            this.tpAct1.ResumeLayout(false);
            this.tpActTimeLimitation.ResumeLayout(false);
            this.tpInformation.ResumeLayout(false);
            this.tpPrintForm4Report.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer rvAct6;
        private System.Windows.Forms.DateTimePicker dtDataEnd;
        private System.Windows.Forms.DateTimePicker dtDataStart;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.GroupBox groupBoxFilters;
        private System.Windows.Forms.Label labelReportMonth;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
        private System.Windows.Forms.ComboBox cbDocument;
        private System.Windows.Forms.Label lblDocument;
        private System.Windows.Forms.Label labelMonthFilter;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.DateTimePicker dtMonthFilter;
        private System.Windows.Forms.Label labelPeriodEnd;
        private System.Windows.Forms.ListView lvAccountDebtorInventorys;
        private System.Windows.Forms.ColumnHeader chFullNUmber;
        private System.Windows.Forms.ColumnHeader chPariodStart;
        private System.Windows.Forms.ColumnHeader chPeriodEnd;
        private System.Windows.Forms.ColumnHeader chAddress;
        private System.Windows.Forms.Button btnDeleteAccount;
        private System.Windows.Forms.Button btnSaveAccount;
        private System.Windows.Forms.Button btnNewAccount;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpAccountList;
        private System.Windows.Forms.TabPage tpAct1;
        private System.Windows.Forms.Label lblAccCnt;
        private System.Windows.Forms.TabPage tpInformation;
        private Microsoft.Reporting.WinForms.ReportViewer rvInformation;
        private System.Windows.Forms.Button btnRender;
        private System.Windows.Forms.Button btnOpenUserManual;
        private System.Windows.Forms.Button btnHelpAct;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.TabPage tpActTimeLimitation;
        private Microsoft.Reporting.WinForms.ReportViewer rvActTimeLimitation;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnRenderByReport;
        private System.Windows.Forms.ComboBox cbReports;
        private System.Windows.Forms.Label labelReports;
        private System.Windows.Forms.ComboBox cbHeatRegion;
        private System.Windows.Forms.Label labelHeatRegion;
        private System.Windows.Forms.DateTimePicker dtDate4Report;
        private System.Windows.Forms.Label labelDate1;
        private System.Windows.Forms.TabPage tpPrintForm4Report;
        private FastReport.Preview.PreviewControl frPrintForm4Report;
    }
}
